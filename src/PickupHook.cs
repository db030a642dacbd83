/*
 * Hook pickup that can only be highlighted once it has fallen. Entering a trigger tagged "Tanah"
 * plays the AudioSource on this object and sets udahJatuh. NgambilHook shows the hook UI and hides
 * the pickup.
 */
using UnityEngine;

public class PickupHook : MonoBehaviour
{
    public GameObject hookUi;
    public Material penjaraMaterial;
    public float tebelnya;
    public float tipisnya;

    AudioSource suaraAudio;
    // Start is called before the first frame update
    void Start()
    {
        suaraAudio = GetComponent<AudioSource>();

        OutlineGaAktif();
    }

    public void NgambilHook()
    {
        hookUi.SetActive(true);
        gameObject.SetActive(false);
    }

    public bool udahJatuh;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Tanah")
        {
            suaraAudio.Play();
            udahJatuh = true;

        }
    }


    public void BuatOutline()
    {
        // Before the fall, a highlight request thins the outline instead.
        if (udahJatuh == true)
        {
            penjaraMaterial.SetFloat("_OutlineWidth", tebelnya);
        }
        else
        {
            OutlineGaAktif();
        }
        
    }

    public void OutlineGaAktif()
    {
        penjaraMaterial.SetFloat("_OutlineWidth", tipisnya);
    }
}
