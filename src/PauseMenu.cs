/*
 * Keeps the pause state in isPaused and reapplies it every frame. ShowPause freezes time, disables
 * the first-person controller and pauses the breathing sound, and HidePause undoes this. Escape
 * toggles the flag, except during a cutscene or while the finish camera is active, and other
 * scripts can set it through Pause and ResumeButton. Update also turns the brightness value into
 * ambient light and pauses this object's own audio during chases, the lock camera or the finish
 * sequence.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine; using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;
public class PauseMenu : MonoBehaviour
{
    public bool isPaused; public GameObject pausePanel, crosshairs,
        check, panelTrans, suaraPelontar, cameraKunci; public AudioSource suaraNafasPlayer;
    public bool cross;
    /// <summary>
    /// suaraPasPause records that ShowPause paused the breathing sound, so HidePause resumes it
    /// only in that case and only once.
    /// </summary>
    private float rgbValue; private AudioSource suaraAudio; private bool suaraPasPause;
    private FirstPersonController player; private FirstPlay fp; private PlayerHealth healthPlayer;
    public AudioSource suaraNgejar, suaraygKedua;private FinishGame gameFinished;
    private void Start() {
        gameFinished = FindObjectOfType<FinishGame>();
        healthPlayer = FindObjectOfType<PlayerHealth>();
        suaraAudio = GetComponent<AudioSource>();
        player = FindObjectOfType<FirstPersonController>();
        fp = FindObjectOfType<FirstPlay>();}

    void Update(){
        if(isPaused){
            ShowPause();
        }else{ HidePause(); }
        // The flag changes after the show or hide call above, so the new state is applied on the
        // next frame.
        if(Input.GetKeyDown(KeyCode.Escape) && !fp.cutscene && !gameFinished.cameranya.activeSelf){
            isPaused = !isPaused;
        }
        // rgbValue from Kecerahan fills all three channels, so 0.5 gives a mid-grey ambient light.
        RenderSettings.ambientLight = new Color(rgbValue, rgbValue, rgbValue, 1f);
        // While game over is shown the controller stays off, and HidePause checks the same panel
        // so that unpausing does not turn it back on.
        if(healthPlayer.gameOverPanel.activeSelf){player.enabled = false; } 
        // If none of these conditions hold, the pause panel is inactive, so the second test is
        // always met and the audio resumes.
        if(cameraKunci.activeSelf || pausePanel.activeSelf || suaraNgejar.isPlaying || suaraygKedua.isPlaying || gameFinished.mulai)
        {suaraAudio.Pause();}
        else if(cameraKunci.activeSelf || !pausePanel.activeSelf || !suaraNgejar.isPlaying ||
            !suaraygKedua.isPlaying)
        { suaraAudio.UnPause(); } }

    void HidePause(){
        if(suaraPasPause){ suaraNafasPlayer.UnPause(); suaraPasPause = false; }
        suaraPelontar.SetActive(true);
        pausePanel.SetActive(false); panelTrans.SetActive(false);
        Time.timeScale = 1f; if(!healthPlayer.gameOverPanel.activeSelf){ player.enabled = true; } }
    void ShowPause(){
        if(suaraNafasPlayer.isPlaying){ suaraNafasPlayer.Pause(); suaraPasPause = true; }
        suaraPelontar.SetActive(false);
        pausePanel.SetActive(true);
        panelTrans.SetActive(true);
        Time.timeScale = 0f;
        player.enabled = false; }
    /// <summary>
    /// Flips the flag and shows or hides the crosshair and its check mark together.
    /// </summary>
    public void AddCrosshairs(){
        if(cross){ cross = false; crosshairs.SetActive(false); check.SetActive(false); }
        else if(!cross){ cross = true; crosshairs.SetActive(true); check.SetActive(true); } }
    public void Kecerahan(float newBright){ rgbValue = newBright; } public void Pause(){ isPaused = true; }
    public void ResumeButton(){ isPaused = false; }
}
