/*
 * Shows the cutscene camera when the scene starts and hides it after lamaCutscene seconds;
 * cutscene is true during that span.
 */
using System.Collections;
using UnityEngine;

public class FirstPlay : MonoBehaviour
{
    public GameObject cameraCutscene;
    public float lamaCutscene;
    public bool cutscene;

    // Start is called before the first frame update
    void Start()
    {
        cutscene = true;
        cameraCutscene.SetActive(true);
        StartCoroutine(SelesaiCutscene());
    }

    IEnumerator SelesaiCutscene()
    {
        yield return new WaitForSeconds(lamaCutscene);
        cameraCutscene.SetActive(false);
        cutscene = false;
    }
}
