/*
 * Cuts the rope once PressIcon's pisau flag is set: the hook's Rigidbody stops being kinematic, so
 * physics can move it, and the rope hides itself. The outline methods set the rope material's
 * _OutlineWidth, thin from Start.
 */
using UnityEngine;

public class CutRope : MonoBehaviour
{
    public Rigidbody hook;
    public Material tali;
    public float tebelnya;
    public float tipisnya;

    PressIcon iconPress;

    // Start is called before the first frame update
    void Start()
    {
        iconPress = FindObjectOfType<PressIcon>();
        OutlineGaAktif();
    }

    public void Putus()
    {
        if (iconPress.pisau == true)
        {
            hook.isKinematic = false;
            gameObject.SetActive(false);
        }
    }

    public void BuatOutline()
    {
        tali.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        tali.SetFloat("_OutlineWidth", tipisnya);
    }
}
