/*
 * Lets the player place a lever. Its renderer and collider start disabled. NambahinTuas enables
 * them only while the PressIcon tuas flag is set, and it also hides the lever UI.
 */
using UnityEngine;

public class NambahTuas : MonoBehaviour
{
    public GameObject tuasUi;
    public MeshRenderer tuas;
    public BoxCollider tuasC;
    public Material badan;
    public float tebelnya;
    public float tipisnya;

    // Start is called before the first frame update
    void Start()
    {
        iconPress = FindObjectOfType<PressIcon>();

        tuas.enabled = false;
        tuasC.enabled = false;
        OutlineGaAktif();
    }

    PressIcon iconPress;

    public void NambahinTuas()
    {
        if (iconPress.tuas == true)
        {
            tuas.enabled = true;
            tuasC.enabled = true;
            // Moving to layer 0 after placement matches what the other used interactables do.
            gameObject.layer = 0;
            tuasUi.SetActive(false);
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
