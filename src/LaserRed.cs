/*
 * Controls the red laser switch. Until R is set, the laser object stays on. DestroyLaserR sets R,
 * notifies the GeneratorTextSetting found at Start, and removes the switch's child; after that,
 * Update turns the switch and hides the laser. The outline widths are written to shared materials.
 */
using UnityEngine;

public class LaserRed : MonoBehaviour
{
    /// <summary>
    /// Set true by DestroyLaserR and read by PlayerWithLaser, which needs the red, green and blue
    /// flags all true.
    /// </summary>
    public bool R;
    public GameObject laserR;
    public GameObject children;

    public float rotasi;
    public float smoothing;

    public AudioSource suaraAudio;

    public Material gagang;
    public Material gagangHitam;

    public float tebelnya;
    public float tipisnya;

    // Start is called before the first frame update
    void Start()
    {
        generatornya = FindObjectOfType<GeneratorTextSetting>();

        OutlineGaAktif();
    }

    GeneratorTextSetting generatornya;

    // Update is called once per frame
    void Update()
    {
        if (R == true)
        {
            Quaternion rot = Quaternion.Euler(rotasi, 90, -90);
            // Slerp with factor smoothing times deltaTime covers a fraction of the remaining angle
            // each frame, so the turn eases out; for example, smoothing 5 at 50 fps closes ten
            // percent per frame.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, rot, smoothing * Time.deltaTime);
            laserR.SetActive(false);
        }
        else if (R == false)
        {
            laserR.SetActive(true);
        }
    }

    public void DestroyLaserR()
    {
        R = true;
        generatornya.MunculinGenerator();
        generatornya.NambahItungan();
        DestroyLaserOption();
    }

    public void DestroyLaserOption()
    {
        suaraAudio.Play();
        // Moving to layer 0 matches what the other interactables do once they are used.
        gameObject.layer = 0;
        Destroy(children);
    }

    public void BuatOutline()
    {
        // Setting a float on a shared Material changes it for every renderer that uses that
        // material.
        gagang.SetFloat("_OutlineWidth", tebelnya);
        gagangHitam.SetFloat("_OutlineWidth", tebelnya);
    }
    public void OutlineGaAktif()
    {
        gagang.SetFloat("_OutlineWidth", tipisnya);
        gagangHitam.SetFloat("_OutlineWidth", tipisnya);
    }
}
