/*
 * Manages four stroke highlights paired with four UI objects. Each frame, a stroke is hidden while
 * its UI is active. The first time any UI becomes active, the other three strokes are shown once.
 */
using UnityEngine;

public class StrokeSetting : MonoBehaviour
{
    public GameObject ui1;
    public GameObject ui2;
    public GameObject ui3;
    public GameObject ui4;

    public GameObject stroke1;
    public GameObject stroke2;
    public GameObject stroke3;
    public GameObject stroke4;
    /// <summary>
    /// Guards the one-time reveal; once it is true, only the hiding step runs.
    /// </summary>
    public bool buatStrokeUdah;

    // Update is called once per frame
    void Update()
    {
        if (ui1.activeSelf == true)
        {
            stroke1.SetActive(false);
        }
        if (ui2.activeSelf == true)
        {
            stroke2.SetActive(false);
        }
        if (ui3.activeSelf == true)
        {
            stroke3.SetActive(false);
        }
        if (ui4.activeSelf == true)
        {
            stroke4.SetActive(false);
        }

        // The hiding step above runs first, so when ui1 is active, strokes 2 to 4 are shown and
        // stroke 1 stays hidden. If ui1 and ui2 appear together, stroke 2 is shown in this frame
        // and hidden again on the next.
        if (ui1.activeSelf == true && buatStrokeUdah == false)
        {
            stroke2.SetActive(true);
            stroke3.SetActive(true);
            stroke4.SetActive(true);
            buatStrokeUdah = true;
        }
        if (ui2.activeSelf == true && buatStrokeUdah == false)
        {
            stroke1.SetActive(true);
            stroke3.SetActive(true);
            stroke4.SetActive(true);
            buatStrokeUdah = true;
        }
        if (ui3.activeSelf == true && buatStrokeUdah == false)
        {
            stroke1.SetActive(true);
            stroke2.SetActive(true);
            stroke4.SetActive(true);
            buatStrokeUdah = true;
        }
        if (ui4.activeSelf == true && buatStrokeUdah == false)
        {
            stroke1.SetActive(true);
            stroke2.SetActive(true);
            stroke3.SetActive(true);
            buatStrokeUdah = true;
        }
    }
}
