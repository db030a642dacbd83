/*
 * Shows and hides a credits panel: Start hides it, tekanCredit shows it, and closeCredit or
 * holding Escape hides it again.
 */
using UnityEngine;

public class CreditManager : MonoBehaviour
{
    public GameObject creditPanel;

    void Start()
    {
        closeCredit();
    }

    // Update is called once per frame
    void Update()
    {
        // GetKey stays true on every frame Escape is held; the activeSelf check makes the repeats
        // do nothing once the panel is off.
        if (Input.GetKey(KeyCode.Escape))
        {
            if (creditPanel.activeSelf == true)
            {
                closeCredit();
            }
        }
    }

    public void tekanCredit()
    {
        creditPanel.SetActive(true);
    }

    public void closeCredit()
    {
        creditPanel.SetActive(false);
    }
}
