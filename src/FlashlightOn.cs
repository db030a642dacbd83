using UnityEngine;

public class FlashlightOn : MonoBehaviour
{
    public Light lampuSenter;
    public bool nyala;

    // Update is called once per frame
    void Update()
    {
        nyala = lampuSenter.enabled;
    }

    public void TekanSenter()
    {
        lampuSenter.enabled = !lampuSenter.enabled;
    }
}
