/*
 * Door that can start locked. Every frame, Update eases the door toward its open or closed yaw,
 * counts down the locked notice and manages a camera cut-scene. ChangeState is the interaction.
 * While locked, it shows the cut-scene once or plays the locked sound with a timed notice. With
 * the key icon showing and PressIcon.kunci set, it unlocks. Once unlocked, each call toggles open.
 * SafeCode also opens the door by setting open directly.
 */
using UnityEngine;

public class PintuAja : MonoBehaviour
{

    public bool terkunci;
    public bool open;
    public float rotasiDoorOpen;
    public float rotasiDoorClose;
    public float smoothing;
    public AudioClip suaraPintuKebuka;
    public AudioClip suaraPintuTerkunci;

    bool udahBunyi;
    bool udahBunyiKunci;

    public GameObject kunciIcon;
    public Material pintuPenjaraMaterial;
    public float tebelnya;
    public float tipisnya;

    /// <summary>
    /// Seconds the locked notice stays on screen; samaPemberitahuan keeps the start value so the
    /// countdown can be refilled.
    /// </summary>
    public float pemberitahuanHilang;

    float samaPemberitahuan;

    public GameObject pembertahuanPintu;

    public GameObject cameraKunci;
    bool pemKun;

    public Animator animasinya;
    public BoxCollider colliderCamera;
    public GameObject textPemberitahuan;
    /// <summary>
    /// Set once the cut-scene camera has been shown, so later locked attempts go to the sound and
    /// notice instead.
    /// </summary>
    public bool buatKamerAnim;

    AudioSource suaraAudio;
    PressIcon iconPress;

    // Start is called before the first frame update
    void Start()
    {
        iconPress = FindObjectOfType<PressIcon>();

        suaraAudio = GetComponent<AudioSource>();
        pembertahuanPintu.SetActive(false);

        samaPemberitahuan = pemberitahuanHilang;

        kunciIcon.SetActive(false);
        cameraKunci.SetActive(false);
        textPemberitahuan.SetActive(false);

        OutlineGaAktif();
    }

    // Update is called once per frame
    void Update()
    {
        if (open)
        {
            Quaternion rot = Quaternion.Euler(0, rotasiDoorOpen, 0);
            // Only the y angle is driven; Slerp by smoothing times deltaTime closes a fixed
            // fraction of the remaining angle each frame.
            transform.localRotation = Quaternion.Slerp(transform.localRotation, rot, smoothing * Time.deltaTime);
        }
        else
        {
            Quaternion rot = Quaternion.Euler(0, rotasiDoorClose, 0);
            transform.localRotation = Quaternion.Slerp(transform.localRotation, rot, smoothing * Time.deltaTime);
        }

        if(pemKun == true)
        {
            pemberitahuanHilang -= Time.deltaTime;
            if(pemberitahuanHilang <= 0)
            {
                pembertahuanPintu.SetActive(false);
                pemKun = false;
                pemberitahuanHilang = samaPemberitahuan;

            }
        }

        // The cut-scene camera turns itself off once animator layer 0 of animasinya is in the
        // "udahanBoss" state.
        if (cameraKunci.activeSelf == true)
        {
            if(animasinya.GetCurrentAnimatorStateInfo(0).IsName("udahanBoss"))
            {
                if(colliderCamera.enabled == true)
                {
                    textPemberitahuan.SetActive(false);
                }
                cameraKunci.SetActive(false);
            }
        }

        // Checked after the shut-off above, so the text is not shown again in the frame the camera
        // turns off.
        if(cameraKunci.activeSelf == true && colliderCamera.enabled == true)
        {
            textPemberitahuan.SetActive(true);
        }

    }

    public void ChangeState()
    {
        if (terkunci == true)
        {
            if(udahBunyiKunci == false)
            {
                // The cut-scene plays only on the first locked attempt without the key icon;
                // holding the key icon skips it.
                if(buatKamerAnim == false && kunciIcon.activeSelf == false)
                {
                    cameraKunci.SetActive(true);
                    buatKamerAnim = true;
                }
                else if(buatKamerAnim == true || kunciIcon.activeSelf == true)
                {
                    cameraKunci.SetActive(false);
                    suaraAudio.PlayOneShot(suaraPintuTerkunci);
                    udahBunyiKunci = true;
                    pembertahuanPintu.SetActive(true);
                    pemKun = true;
                }
            }

            if(udahBunyiKunci == true)
            {
                suaraAudio.Stop();
                suaraAudio.PlayOneShot(suaraPintuTerkunci);
                udahBunyiKunci = false;
            }
        }

        // On the unlocking call, the locked branch above has already run. This block hides the
        // notice it showed and stops the countdown, and the block below opens the door in the same
        // call.
        if(terkunci == true && kunciIcon.activeSelf == true && iconPress.kunci == true)
        {
            pembertahuanPintu.SetActive(false);
            pemKun = false;
            terkunci = false;
            kunciIcon.SetActive(false);
        }

        if (terkunci == false)
        {
            pemKun = false;
            // Each call after unlocking flips the target, so repeated interaction opens and closes
            // the door.
            open = !open;

            if(udahBunyi == false)
            {
                suaraAudio.PlayOneShot(suaraPintuKebuka);
                udahBunyi = true;
            }
            if(udahBunyi == true)
            {
                suaraAudio.Stop();
                suaraAudio.PlayOneShot(suaraPintuKebuka);
                udahBunyi = false;
            }
        }
        
    }
        
    
    public void BuatOutline()
    {
        pintuPenjaraMaterial.SetFloat("_OutlineWidth", tebelnya);
    }
    
    public void OutlineGaAktif()
    {
        pintuPenjaraMaterial.SetFloat("_OutlineWidth", tipisnya);
    }
}
