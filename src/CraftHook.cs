/*
 * Swaps the wood for the hook-wood once PressIcon's hook flag is set: the hook icon and this
 * object are hidden and kayuHook is shown. Start finds PressIcon and sets the outline to tipisnya,
 * and the outline methods set the wood material's _OutlineWidth.
 */
using UnityEngine;

public class CraftHook : MonoBehaviour
{
    public GameObject hookUi;
    public GameObject kayuHook;
    public Material kayu;
    public float tebelnya;
    public float tipisnya;

    PressIcon iconPress;

    // Start is called before the first frame update
    void Start()
    {
        iconPress = FindObjectOfType<PressIcon>();
        OutlineGaAktif();
    }

    public void HookCraft()
    {
        if (iconPress.hook == true)
        {
            hookUi.SetActive(false);
            kayuHook.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    public void BuatOutline()
    {
        kayu.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        kayu.SetFloat("_OutlineWidth", tipisnya);
    }
}
