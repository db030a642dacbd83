/*
 * Lever pickup: TuasAmbil shows the lever UI and hides the pickup. Besides the width, the
 * highlight also switches the outline color on both shared materials.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickupTuas : MonoBehaviour
{
    public GameObject tuasUi;
    public Material gagang;
    public Material gagangHitam;
    public float tebelnya;
    public float tipisnya;

    public Color warnaKuning;
    public Color warnaRed;
    // Start is called before the first frame update
    void Start()
    {
        tuasUi.SetActive(false);
        OutlineGaAktif();
    }

    public void TuasAmbil()
    {
        tuasUi.SetActive(true);
        gameObject.SetActive(false);
        // Sets the color back to red after pickup, since the highlight left it yellow; the
        // materials are shared, so any other renderer using them shows red too.
        gagang.SetColor("_OutlineColor", warnaRed);
        gagangHitam.SetColor("_OutlineColor", warnaRed);
    }

    public void BuatOutline()
    {
        gagang.SetFloat("_OutlineWidth", tebelnya);
        // Highlighted means yellow and thick; OutlineGaAktif restores red and thin.
        gagang.SetColor("_OutlineColor", warnaKuning);
        gagangHitam.SetFloat("_OutlineWidth", tebelnya);
        gagangHitam.SetColor("_OutlineColor", warnaKuning);
    }

    public void OutlineGaAktif()
    {
        gagang.SetFloat("_OutlineWidth", tipisnya);
        gagangHitam.SetFloat("_OutlineWidth", tipisnya);
        gagang.SetColor("_OutlineColor", warnaRed);
        gagangHitam.SetColor("_OutlineColor", warnaRed);
    }
}
