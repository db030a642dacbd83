/*
 * Health pickup. NgambilObat adds health to the PlayerHealth found at Start, unless health is
 * exactly 100. In that case it shows a "health full" notice, which Update hides after
 * pemberitahuanHilang seconds. Taking the pickup plays a sound and hides it.
 */
using UnityEngine;

public class PickupHealth : MonoBehaviour
{
    public Material healthTexture;
    public float tebelnya;
    public float tipisnya;

    public GameObject pembertahuanDarahPenuh;
    public float jumlahDarahBertambah;
    public float pemberitahuanHilang;

    float samaPemberitahuan;
    bool penuh;
    public AudioSource suaraAmbilObat;

    // Start is called before the first frame update
    void Start()
    {
        darahPlayer = FindObjectOfType<PlayerHealth>();

        pembertahuanDarahPenuh.SetActive(false);

        // Keeps the starting delay so the countdown can be refilled after each notice.
        samaPemberitahuan = pemberitahuanHilang;

    }

    PlayerHealth darahPlayer;

    // Update is called once per frame
    void Update()
    {
        if(penuh == true)
        {
            pemberitahuanHilang -= Time.deltaTime;
            if(pemberitahuanHilang <= 0)
            {
                pembertahuanDarahPenuh.SetActive(false);
                penuh = false;
                pemberitahuanHilang = samaPemberitahuan;

            }
        }
    }

    public void NgambilObat()
    {
        // This is an exact comparison with 100; PlayerHealth clamps health to 100 each frame, so
        // full health reads as 100 here.
        if(darahPlayer.health == 100)
        {
            pembertahuanDarahPenuh.SetActive(true);
            penuh = true;
        }
        else
        {
            // Overshoot is allowed here: at 90 with 25 added, health reads 115 until
            // PlayerHealth.Update clamps it to 100.
            darahPlayer.health += jumlahDarahBertambah;
            suaraAmbilObat.PlayOneShot(suaraAmbilObat.clip);
            gameObject.SetActive(false);
        }
    }

    public void BuatOutline()
    {
        healthTexture.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        healthTexture.SetFloat("_OutlineWidth", tipisnya);
    }
}
