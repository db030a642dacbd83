/*
 * Wall safe keypad. The digit buttons call Input to build an entry of up to four characters.
 * Update shows the entry in tulisan and, once all four paper objects are active, compares it to
 * code each frame. A match runs SafeTrueCode, which opens the linked door and destroys the safe
 * UI, the papers, and the safe and stroke scripts. ShowSafe opens the keypad and, before the
 * papers are collected, lights all four strokes and briefly shows a first-paper hint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class SafeCode : MonoBehaviour
{

    public GameObject buttonWallSafe;
    public string code;
    public string input;
    public Text tulisan;
    /// <summary>
    /// Becomes true once kertas1 to kertas4 are all active and is never set back here, so the code
    /// can only be accepted after that.
    /// </summary>
    public bool udahAmbil;

    public AudioClip klikSound;
    AudioSource suaraAudio;


    public GameObject stroke1;
    public GameObject stroke2;
    public GameObject stroke3;
    public GameObject stroke4;

    public GameObject firstPaper;
    /// <summary>
    /// Makes the first-paper hint appear on the first opening only.
    /// </summary>
    bool udahPencet;

    public Material badan;
    public float tebelnya;
    public float tipisnya;

    // Start is called before the first frame update
    void Start()
    {
        suaraAudio = GetComponent<AudioSource>();

        stroke1.SetActive(false);
        stroke2.SetActive(false);
        stroke3.SetActive(false);
        stroke4.SetActive(false);
        firstPaper.SetActive(false);

        HideSafe();
        OutlineGaAktif();

    }

    public GameObject kertas1;
    public GameObject kertas2;
    public GameObject kertas3;
    public GameObject kertas4;

    public PintuAja pintu;

    // Update is called once per frame
    void Update()
    {

        // The check runs in Update rather than in Input, so a correct entry is accepted on the
        // next Update after the fourth digit.
        if (input == code && udahAmbil == true)
        {
            SafeTrueCode();
        }

        if (input.Length > 4)
        {
            input = string.Empty;
        }

        if (kertas1.activeSelf == true && kertas2.activeSelf == true && kertas3.activeSelf == true && kertas4.activeSelf == true)
        {
            udahAmbil = true;
        }

        tulisan.text = input;
    }


    private void SafeTrueCode()
    {
        buttonWallSafe.SetActive(false);
        pintu.open = true;
        HideSafe();
        // FindObjectOfType returns an active SafeCode and StrokeSetting in the scene; destroying
        // them ends their per-frame checks.
        Destroy(FindObjectOfType<SafeCode>());
        Destroy(FindObjectOfType<StrokeSetting>());
        gameObject.tag = "PintuPenjara";
        Destroy(buttonWallSafe.gameObject);
        Destroy(kertas1.gameObject);
        Destroy(kertas2.gameObject);
        Destroy(kertas3.gameObject);
        Destroy(kertas4.gameObject);
    }

    public void ShowSafe()
    {
        buttonWallSafe.SetActive(true);
        if (udahAmbil == false)
        {
            stroke1.SetActive(true);
            stroke2.SetActive(true);
            stroke3.SetActive(true);
            stroke4.SetActive(true);
            if(udahPencet == false)
            {
                firstPaper.SetActive(true);
                udahPencet = true;
                // The coroutine hides the hint after three seconds.
                StartCoroutine(HilanginText());
            }
        }

        
    }

    IEnumerator HilanginText()
    {
        yield return new WaitForSeconds(3f);
        firstPaper.SetActive(false);
    }

    public void HideSafe()
    {
        buttonWallSafe.SetActive(false);
    }

    public void Input(int nomor)
    {
        // A fifth press clears the entry first, so with code "1234", pressing 1, 2, 3, 4, 5 leaves
        // "5".
        if (input.Length >= 4)
        {
            input = string.Empty;
        }
        // Values outside 1 to 9 add nothing and play no click.
        if (nomor == 1)
        {
            input += "1";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 2)
        {
            input += "2";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 3)
        {
            input += "3";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 4)
        {
            input += "4";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 5)
        {
            input += "5";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 6)
        {
            input += "6";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 7)
        {
            input += "7";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 8)
        {
            input += "8";
            suaraAudio.PlayOneShot(klikSound);
        }
        else if (nomor == 9)
        {
            input += "9";
            suaraAudio.PlayOneShot(klikSound);
        }
    }

    public void BuatOutline()
    {
        badan.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        badan.SetFloat("_OutlineWidth", tipisnya);
    }
}
