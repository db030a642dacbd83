/*
 * A LaserRed whose B and DestroyLaserB pass straight to R and DestroyLaserR.
 */
using UnityEngine;

public class LaserBlue : LaserRed
{
    public bool B { get { return R; } }

    public void DestroyLaserB()
    {
        DestroyLaserR();
    }
}
