/*
 * Slides the cupboard: geserAja marks the button pressed, sets the animator's geser bool and moves
 * the button to layer 0, off the layer 8 Game gives interactables. The outline methods set the
 * button material's _OutlineWidth.
 */
using UnityEngine;

public class GeserinLemari : MonoBehaviour
{
    public bool menekan;
    public Animator lemariAnim;
    public Material tombol;
    public float tebelnya;
    public float tipisnya;

    // Start is called before the first frame update
    void Start()
    {
        OutlineGaAktif();
    }

    public void geserAja()
    {
        menekan = true;
        lemariAnim.SetBool("geser", true);
        gameObject.layer = 0;
    }

    public void BuatOutline()
    {
        tombol.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        tombol.SetFloat("_OutlineWidth", tipisnya);
    }
}
