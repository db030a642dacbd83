/*
 * First paper piece: PickupPaper1 plays a sound, shows the paper1 UI and hides the piece.
 * ShowStroke1 and HideStroke1 toggle its stroke object, which starts hidden.
 */
using UnityEngine;

public class PiecePaper : MonoBehaviour
{

    public GameObject paper1;
    public GameObject stroke1;

    public AudioSource suaraAudio;

    // Start is called before the first frame update
    void Start()
    {

        gameObject.SetActive(true);

        paper1.SetActive(false);
        stroke1.SetActive(false);

    }

    public void PickupPaper1()
    {
        suaraAudio.Play();

        paper1.SetActive(true);
        gameObject.SetActive(false);
    }

    public void ShowStroke1()
    {
        stroke1.SetActive(true);

    }

    public void HideStroke1()
    {
        stroke1.SetActive(false);

    }
}
