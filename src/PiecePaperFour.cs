/*
 * Fourth paper piece: PickupPaper4 plays a sound, shows the paper4 UI and hides the piece.
 * ShowStroke4 and HideStroke4 toggle its stroke object, which starts hidden.
 */
using UnityEngine;

public class PiecePaperFour : MonoBehaviour
{

    public GameObject paper4;
    public GameObject stroke4;

    public AudioSource suaraAudio;

    // Start is called before the first frame update
    void Start()
    {

        gameObject.SetActive(true);
        paper4.SetActive(false);
        stroke4.SetActive(false);

    }

    public void PickupPaper4()
    {
        suaraAudio.Play();

        paper4.SetActive(true);
        gameObject.SetActive(false);
    }

    public void ShowStroke4()
    {
        stroke4.SetActive(true);
    }

    public void HideStroke4()
    {
        stroke4.SetActive(false);
    }
}
