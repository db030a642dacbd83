/*
 * Shows a generator panel with a counter and drives its show and hide animations through Animator
 * bools. While any of the three lasers reports its flag, Update starts a coroutine that sets
 * "udah" after five seconds. MunculinGenerator reveals the panel, checks which hiding state the
 * Animator is in and pulses the matching bool, then writes the counter that NambahItungan raises.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine; using UnityEngine.UI;
public class GeneratorTextSetting : MonoBehaviour
{
    public GameObject generatorPanel;
    public Text textNambah;
    public int textItungan;
    public Animator anim;
    public LaserBlue laserBiru; public LaserRed laserMerah;
    public LaserGreen laserHijau;
    void Update(){
        if(laserBiru.B || laserHijau.G || laserMerah.R){
            StartCoroutine(mulaiMenghindar());
        }
    }IEnumerator mulaiMenghindar(){
        yield return new WaitForSeconds(5f);
        anim.SetBool("udah", true);
    }public void MunculinGenerator(){
        if(!generatorPanel.activeSelf){ generatorPanel.SetActive(true); }
        if(anim.GetCurrentAnimatorStateInfo(0).IsName("Hiding_Generator_Panel")){
                anim.SetBool("udaah", true); StartCoroutine(yangKedua()); }
        if(anim.GetCurrentAnimatorStateInfo(0).IsName("Hiding_Generator_Panel 0")){
                anim.SetBool("udaaah", true); StartCoroutine(yangKetiga()); }
        // Adding the int to an empty string turns it into text, so a count of 3 is shown as "3".
        textNambah.text = string.Empty + textItungan; }
    IEnumerator yangKedua(){ yield return new WaitForSeconds(5f); anim.SetBool("udaah", false); }
    /// <summary>
    /// Clears the bool after seven seconds, then one second later destroys the panel and a
    /// GeneratorTextSetting component found in the scene.
    /// </summary>
    IEnumerator yangKetiga(){
        yield return new WaitForSeconds(7f);
        anim.SetBool("udaaah", false); yield return new WaitForSeconds(1f);
        Destroy(generatorPanel.gameObject);
        Destroy(FindObjectOfType<GeneratorTextSetting>()); }
    public void NambahItungan(){ textItungan++; }
}
