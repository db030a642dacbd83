/*
 * Second paper piece: PickupPaper2 plays a sound, shows the paper2 UI, hides the piece and also
 * activates zombieJump, which Start hides. ShowStroke2 and HideStroke2 toggle its stroke object.
 */
using UnityEngine;

public class PiecePaperTwo : MonoBehaviour
{

    public GameObject paper2;
    public GameObject stroke2;

    public AudioSource suaraAudio;

    public GameObject zombieJump;

    // Start is called before the first frame update
    void Start()
    {
        zombieJump.SetActive(false);
        gameObject.SetActive(true);

        paper2.SetActive(false);
        stroke2.SetActive(false);

    }

    public void PickupPaper2()
    {
        suaraAudio.Play();

        paper2.SetActive(true);
        gameObject.SetActive(false);
        zombieJump.SetActive(true);
    }

    public void ShowStroke2()
    {
        stroke2.SetActive(true);

    }

    public void HideStroke2()
    {
        stroke2.SetActive(false);

    }
}
