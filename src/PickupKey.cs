/*
 * Key pickup: KeyPickup plays the sound on this object, shows the door's key icon that PintuAja
 * requires for unlocking, and destroys the key.
 */
using UnityEngine;

public class PickupKey : MonoBehaviour
{
    public Material karatan;
    public float tebelnya;
    public float tipisnya;

    AudioSource suaraAudio;
    PintuAja pintu;

    // Start is called before the first frame update
    void Start()
    {
        suaraAudio = GetComponent<AudioSource>();
        pintu = FindObjectOfType<PintuAja>();
        OutlineGaAktif();
    }



    public void KeyPickup()
    {
        suaraAudio.Play();
        // The destroy is delayed by the clip length so the sound can finish before the object
        // goes.
        Destroy(gameObject, suaraAudio.clip.length);
        pintu.kunciIcon.SetActive(true);

    }

    public void BuatOutline()
    {
        karatan.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        karatan.SetFloat("_OutlineWidth", tipisnya);
    }
}
