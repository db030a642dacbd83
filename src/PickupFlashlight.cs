/*
 * Picking up the flashlight shows its UI, turns on the light and hides the pickup; Start turns the
 * UI and light off. The outline methods set the width on two shared materials.
 */
using UnityEngine;

public class PickupFlashlight : MonoBehaviour
{
    public GameObject senterUi;
    public Light lampuSenter;

    public Material putin;
    public Material badan;
    public float tebalnya;
    public float tipisnya;

    // Start is called before the first frame update
    void Start()
    {
        senterUi.SetActive(false);
        lampuSenter.enabled = false;

        OutlineGaAktif();
    }

    public void NgambilSenter()
    {
        senterUi.SetActive(true);
        lampuSenter.enabled = true;
        gameObject.SetActive(false);
    }

    public void BuatOutline()
    {
        putin.SetFloat("_OutlineWidth", tebalnya);
        badan.SetFloat("_OutlineWidth", tebalnya);
    }

    public void OutlineGaAktif()
    {
        putin.SetFloat("_OutlineWidth", tipisnya);
        badan.SetFloat("_OutlineWidth", tipisnya);
    }
}
