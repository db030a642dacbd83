/*
 * Holds the selection flags tuas, kayuHook and kunci. Each Press method sets one flag true, and
 * its NotPress pair sets it false. NambahTuas, PasangKayuHook and PintuAja check these flags
 * before acting.
 */
using UnityEngine;

public partial class PressIcon : MonoBehaviour
{

    public void PressTuas()
    {
        tuas = true;
    }
    public void PressKayu()
    {
        kayuHook = true;
    }
    public void PressKunci()
    {
        kunci = true;
    }

    public void NotPressTuas()
    {
        tuas = false;
    }
    public void NotPressKayu()
    {
        kayuHook = false;
    }
    public void NotPressKunci()
    {
        kunci = false;
    }
}
