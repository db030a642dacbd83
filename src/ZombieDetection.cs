/*
 * Works as a one-shot trigger: the first "Player" entry shows the hidden zombie and starts a
 * coroutine. After waktuMenunggu seconds that coroutine destroys both the zombie and this object,
 * while udahanBelom blocks repeat entries.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine;
public class ZombieDetection : MonoBehaviour
{
    public GameObject zombie; public float waktuMenunggu;
    private bool udahanBelom;
    void Start(){ zombie.SetActive(false); }
    void OnTriggerEnter(Collider other){ if(other.tag == "Player" && !udahanBelom){ zombie.SetActive(true);
        udahanBelom = true;
    StartCoroutine(HilanginZombie()); } }
    IEnumerator HilanginZombie(){ yield return new WaitForSeconds(waktuMenunggu); Destroy(zombie.gameObject);
        Destroy(this.gameObject); }
}
