/*
 * Handles menu panels and scene changes. A timer counts scaled seconds since this object started,
 * and restart or main-menu requests past 110 seconds open a confirmation panel instead of loading
 * at once. Loading runs as a coroutine that shows a loading screen and moves a slider; LoaderLevel
 * and Yes also ask AdManager to show a video.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine; using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LoadLevel : MonoBehaviour{
    public GameObject loadingScreen, restartPanel, trans,
        quitPanel, mainmenuPanel, creditPanel;
    public Slider slider;
    public string stringMainMenu; private Scene sceneAktif;
    private float waktuBermain;
    private PauseMenu menuPause;
    void Start(){ menuPause = FindObjectOfType<PauseMenu>(); }
    /// <summary>
    /// Uses scaled time, so the count stops while PauseMenu holds timeScale at 0.
    /// </summary>
    void Update(){ waktuBermain += Time.deltaTime;
        sceneAktif = SceneManager.GetActiveScene();
        // On the main-menu scene, Escape opens the quit prompt, but not while the credits panel is
        // open.
        if(sceneAktif.name == stringMainMenu && !creditPanel.activeSelf && Input.GetKeyDown(KeyCode.Escape)){
            QuitGame(); } }
    public void LoaderLevel(string sceneIndex){
        StartCoroutine(LoadAsynchronously(sceneIndex)); AdManager.Instance.ShowVideo();}
    public void Restart(string sceneIndex){
        // At 110 seconds or more only the panel opens; below that, isPaused is cleared so
        // PauseMenu's Update can run HidePause and put timeScale back to 1, and the scene loads
        // without a video.
        if(waktuBermain >= 110f){ restartPanel.SetActive(true); trans.SetActive(true);
        }else if(waktuBermain < 110f){menuPause.isPaused = false;
            StartCoroutine(LoadAsynchronously(sceneIndex)); }}
    public void QuitGame(){ quitPanel.SetActive(true); trans.SetActive(true); }
    public void YesQuit(){ Application.Quit(); }
    public void NoQuit(){ quitPanel.SetActive(false); trans.SetActive(false); }
    public void YesMain(string sceneIndex){
        if(waktuBermain >= 110f){ mainmenuPanel.SetActive(true);trans.SetActive(true);
        }else if(waktuBermain < 110f){menuPause.isPaused = false;
            StartCoroutine(LoadAsynchronously(sceneIndex)); }}
    public void NoMain(){ mainmenuPanel.SetActive(false); trans.SetActive(false); }
    public void Yes(string sceneIndex){ menuPause.isPaused = false;
        StartCoroutine(LoadAsynchronously(sceneIndex)); AdManager.Instance.ShowVideo();}
    public void No(){ restartPanel.SetActive(false);trans.SetActive(false); }
    IEnumerator LoadAsynchronously(string sceneIndex){
        AsyncOperation operation = SceneManager.LoadSceneAsync(sceneIndex);
        loadingScreen.SetActive(true);
        while(!operation.isDone){
            // LoadSceneAsync reports at most 0.9 before activation, so dividing by 0.9 maps
            // progress onto 0 to 1; for example 0.45 shows as 0.5.
            float progress = Mathf.Clamp01(operation.progress / .9f);
            slider.value = progress; yield return null; }
    }
}
