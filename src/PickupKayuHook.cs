/*
 * Wooden hook pickup: KayuHookUp shows its UI, which starts hidden, and hides the pickup. The
 * outline methods switch one shared material between the thick and thin widths.
 */
using UnityEngine;

public class PickupKayuHook : MonoBehaviour
{
    public GameObject kayuHookUi;
    public Material kayuHookMaterial;
    public float tebelnya;
    public float tipisnya;

    // Start is called before the first frame update
    void Start()
    {
        kayuHookUi.SetActive(false);
        OutlineGaAktif();
    }

   public void KayuHookUp()
    {
        kayuHookUi.SetActive(true);
        gameObject.SetActive(false);
    }
    public void BuatOutline()
    {
        kayuHookMaterial.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        kayuHookMaterial.SetFloat("_OutlineWidth", tipisnya);
    }
}
