/*
 * Drives a NavMeshAgent zombie that chases target while within jarakPlayer. With the flashlight
 * on, that range grows from 8 to 10 and the time the zombie lingers out of range grows from 10 to
 * 20 seconds; after that time it deactivates itself. Its speed follows the player's sprint flag.
 * While a trigger reports the player, it turns toward the player and attacks on a
 * delayBetweenAttack cooldown. AttackEnd then damages the player, or shows the finish panel when
 * the finish camera is active.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine; using UnityEngine.AI;
public class ZombieAppear : MonoBehaviour
{
    private bool udahBunyiSakit; private bool udahNyala; private float distance;
    public Transform target; public float jarakPlayer; private PressIcon iconPress;
    public bool mauAttack; public int damageListrik; public bool kena;
    public float waktuCoolDown; private float kembaliWaktu; private PlayerHealth darahPlayer;
    public float waktuZombieIlang, playerLariMalahIkutan; private float kembaliWaktuZombie;
    public bool masukPakEko; public AudioSource suaraNgejar; public float speedReset;
    public GameObject cameraFinish; private FinishGame gameFinished;
    private FlashlightOn senternya;
    public AudioSource suaraSakit; void Start(){ senternya = FindObjectOfType<FlashlightOn>();
        gameFinished = FindObjectOfType<FinishGame>(); iconPress = FindObjectOfType<PressIcon> ();
        agent = GetComponent<NavMeshAgent>(); anim = GetComponent<Animator>();
        darahPlayer = FindObjectOfType<PlayerHealth>(); kembaliWaktu = waktuCoolDown;
        kembaliWaktuZombie = waktuZombieIlang; attackCoolDown = Time.time; }
    void Update(){
        distance = Vector3.Distance(target.position, transform.position);
        // Rewritten every frame, so the reset value always reflects the flashlight state on the
        // most recent frame.
        if(!senternya.nyala){ jarakPlayer = 8f; kembaliWaktuZombie = 10f; }
            else if(senternya.nyala){ jarakPlayer = 10f; kembaliWaktuZombie = 20f; }
        // Inside range the chase animation, path and sound start; outside, the path is cleared.
        if(distance <= jarakPlayer){ masukPakEko = true; anim.SetBool("Ngejar", true);
            NgejarMusuh(); NyalainAudio(); } else{ agent.ResetPath();anim.SetBool("Ngejar", false);
                masukPakEko = false; }
        // Clearing udahNyala lets the chase sound play again on the next approach. For example,
        // with the flashlight on, each frame in range resets the countdown to 20, so the zombie
        // disappears 20 seconds after the player leaves range.
        if(masukPakEko == false){ udahNyala = false; if(suaraNgejar.isPlaying){ suaraNgejar.Stop(); }
            waktuZombieIlang -= Time.deltaTime; if(waktuZombieIlang <= 0f){ gameObject.SetActive(false);} }
        else if(masukPakEko){ waktuZombieIlang = kembaliWaktuZombie; }
        // playerLariMalahIkutan applies while the player sprints and speedReset applies otherwise.
        if(iconPress.lari){ agent.speed = playerLariMalahIkutan; } else if(!iconPress.lari)
            { agent.speed = speedReset; }
        if(mauAttack){
            // With the finish camera off, attacks stop once the game-over panel shows; with it on,
            // attacks continue regardless.
            if(!gameFinished.cameranya.activeSelf){
                if(!darahPlayer.gameOverPanel.activeSelf){ Attack(); FaceTarget(); }
                else if(darahPlayer.gameOverPanel.activeSelf){ anim.SetBool("Ngejar", false); }}
                else if(gameFinished.cameranya.activeSelf) { Attack(); FaceTarget(); }
        }else{ kena = false; } if(kena){ waktuCoolDown -= Time.deltaTime;
            // While kena holds, waktuCoolDown counts down and wraps back to its start value.
            if(waktuCoolDown <= 0f){ waktuCoolDown = kembaliWaktu; }}else
            if(kena == false){ waktuCoolDown = kembaliWaktu; }
    }void FaceTarget(){ Vector3 direction = (target.position - transform.position).normalized;
        Quaternion lookRotation = Quaternion.LookRotation(new Vector3(direction.x, 0, direction.z));
        transform.rotation = Quaternion.Slerp(transform.rotation, lookRotation, Time.deltaTime * 5f); }
    void NyalainAudio(){ if(udahNyala == false && !cameraFinish.activeSelf){ suaraNgejar.PlayOneShot(suaraNgejar.clip); 
            udahNyala = true; } }
    void NgejarMusuh(){ agent.SetDestination(target.position); } public float delayBetweenAttack = 1.5f;
    NavMeshAgent agent; Animator anim; float attackCoolDown; void Attack(){
        // attackCoolDown starts at Time.time in Start, so the first attack can fire at once; an
        // attack at 12.0 with a delay of 1.5 blocks the next one until after 13.5.
        if(Time.time > attackCoolDown){ anim.SetTrigger("Attack");
            attackCoolDown = Time.time + delayBetweenAttack; } }
    /// <summary>
    /// The hurt sound plays only on the first hit, because udahBunyiSakit is never cleared.
    /// </summary>
    public void AttackEnd(){ ManggilDarah(); if(udahBunyiSakit == false){ suaraSakit.PlayOneShot(suaraSakit.clip);
        udahBunyiSakit = true; } }
    void ManggilDarah(){ if(!gameFinished.cameranya.activeSelf){ darahPlayer.health -= damageListrik;
            darahPlayer.MunculLayarDarah();kena = true;
        } else if(gameFinished.cameranya.activeSelf){ gameFinished.MunculPanel(); } }
    /// <summary>
    /// mauAttack follows trigger overlap with a collider tagged "Player"; leaving clears it, and
    /// Update then clears kena.
    /// </summary>
    void OnTriggerEnter(Collider other){ if(other.tag == "Player"){ mauAttack = true; } }
    void OnTriggerExit(Collider other){ if(other.tag == "Player"){ mauAttack = false; } }
}
