/*
 * Knife pickup: NgambilPisau shows the knife UI, which is hidden at Start, and hides the pickup.
 * The outline methods set the blade and handle materials together, using tebalnya for the
 * highlight and tipisnya otherwise.
 */
using UnityEngine;

public class PickupKnife : MonoBehaviour
{
    public GameObject knifeUi;
    public Material besinya;
    public Material kayunya;
    public float tebalnya;
    public float tipisnya;

    // Start is called before the first frame update
    void Start()
    {
        knifeUi.SetActive(false);
        OutlineGaAktif();
    }

    public void NgambilPisau()
    {
        knifeUi.SetActive(true);
        gameObject.SetActive(false);
    }

    public void BuatOutline()
    {
        besinya.SetFloat("_OutlineWidth", tebalnya);
        kayunya.SetFloat("_OutlineWidth", tebalnya);
    }

    public void OutlineGaAktif()
    {
        besinya.SetFloat("_OutlineWidth", tipisnya);
        kayunya.SetFloat("_OutlineWidth", tipisnya);
    }
}
