/*
 * A LaserRed whose G and DestroyLaserG pass straight to R and DestroyLaserR.
 */
using UnityEngine;

public class LaserGreen : LaserRed
{
    public bool G { get { return R; } }

    public void DestroyLaserG()
    {
        DestroyLaserR();
    }
}
