/*
 * Third paper piece: PickupPaper3 plays a sound, shows the paper3 UI and hides the piece.
 * ShowStroke3 and HideStroke3 toggle its stroke object, which starts hidden.
 */
using UnityEngine;

public class PiecePaperThree : MonoBehaviour
{
    public GameObject paper3;
    public GameObject stroke3;

    public AudioSource suaraAudio;

    // Start is called before the first frame update
    void Start()
    {

        gameObject.SetActive(true);

        paper3.SetActive(false);
        stroke3.SetActive(false);

    }

    public void PickupPaper3()
    {
        suaraAudio.Play();

        paper3.SetActive(true);
        gameObject.SetActive(false);
    }

    public void ShowStroke3()
    {
        stroke3.SetActive(true);

    }

    public void HideStroke3()
    {
        stroke3.SetActive(false);

    }
}
