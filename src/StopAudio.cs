using UnityEngine;

public class StopAudio : MonoBehaviour
{
    public GameObject loadingBar;
    public GameObject creditPnael;
    public AudioSource suaraAudio;

    // Update is called once per frame
    void Update()
    {
        // Keeps the source stopped every frame while the loading bar is shown.
        if(loadingBar.activeSelf == true)
        {
            suaraAudio.Stop();
        }
    }
}
