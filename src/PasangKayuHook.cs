/*
 * Mounts the wooden hook onto the launcher. The mounted copy starts hidden, and Pasang swaps it in
 * for kayuHookI using the PressIcon found at Start and the Pelontar's pressed state. The outline
 * methods widen or thin four shared materials, and the wood uses its own width.
 */
using UnityEngine;

public class PasangKayuHook : MonoBehaviour
{
    public GameObject kayuHookPelontar;
    public GameObject kayuHookI;


    public Material kayunya;
    public Material putih;
    public Material hitam;
    public Material tempatTombol;
    public float tebelnya;
    public float tipisnya;
    public float tebelKayu;

    // Start is called before the first frame update
    void Start()
    {
        iconPress = FindObjectOfType<PressIcon>();
        lempar = FindObjectOfType<Pelontar>();
        kayuHookPelontar.SetActive(false);
        OutlineGaAktif();
    }

    PressIcon iconPress;
    Pelontar lempar;

    public void Pasang()
    {
        // Mounting needs the hook selected in PressIcon and the launcher at rest (tertekan false);
        // otherwise the call does nothing.
        if (iconPress.kayuHook == true && lempar.tertekan == false)
        {
            gameObject.layer = 0;
            kayuHookPelontar.SetActive(true);
            kayuHookI.SetActive(false);
        }

    }

    public void BuatOutline()
    {
        // tebelKayu gives the wood a highlight width different from the other three materials.
        kayunya.SetFloat("_OutlineWidth", tebelKayu);
        putih.SetFloat("_OutlineWidth", tebelnya);
        hitam.SetFloat("_OutlineWidth", tebelnya);
        tempatTombol.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        kayunya.SetFloat("_OutlineWidth", tipisnya);
        putih.SetFloat("_OutlineWidth", tipisnya);
        hitam.SetFloat("_OutlineWidth", tipisnya);
        tempatTombol.SetFloat("_OutlineWidth", tipisnya);
    }

}
