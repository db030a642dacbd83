/*
 * Tracks toggled item flags and a sprint flag, tinting each icon with kepilih when on and gapilih
 * when off. Update runs a sprint stamina timer in batasWaktu. The timer drains while sprinting and
 * moving; when it reaches zero, run speed drops from 7 to 4 and a breathing sound plays. While not
 * sprinting, the timer refills up to waktuTenggang.
 */
using System.Collections; using System.Collections.Generic;
using UnityEngine; using UnityEngine.UI; using UnityStandardAssets.Characters.FirstPerson;
using UnityStandardAssets.CrossPlatformInput;
public partial class PressIcon : MonoBehaviour
{
    public bool pisau, kunci, hook, kayuHook, lari, tuas; public Image pisauI, kunciI, hookI, kayuHookI, lariI, tuasI; public Color kepilih, gapilih;
    public float batasWaktu, waktuTenggang; public AudioSource suaraNafas; public float volumeRate;
    void Start(){ playernya = FindObjectOfType<FirstPersonController> (); }
    private FirstPersonController playernya;
    void Update(){
        // Drains only while the controller's diam is false, and stops the breath each frame, so it
        // stays silent until stamina runs out.
        if(lari){ if(!playernya.diam){ batasWaktu -= Time.deltaTime; suaraNafas.Stop(); if(batasWaktu <= 0f){ playernya.m_RunSpeed = 4f;
            suaraNafas.Play(); lari = false; } } }
        else { lariI.color = gapilih; batasWaktu += Time.deltaTime; if(batasWaktu > waktuTenggang){ batasWaktu = waktuTenggang; }
        // Once stamina is back to 5 or more, the breath is stopped.
        if(batasWaktu >= 5f){ suaraNafas.Stop(); } }
        // At 3 or more, a playing breath fades by volumeRate per second; the volume is not
        // restored here.
        if(suaraNafas.isPlaying && batasWaktu >= 3f){ suaraNafas.volume -= volumeRate * Time.deltaTime; } }
    public void NgambilKunci(){ if(!kunci){ kunci = true; kunciI.color = kepilih; } 
        else{ kunci = false; kunciI.color = gapilih; } }
    public void NgambilPisau(){ if(!pisau){ pisau = true; pisauI.color = kepilih;} 
        else{ pisau = false; pisauI.color = gapilih; } }
    public void NgambilHook(){ if(!hook){ hook = true; hookI.color = kepilih;} 
        else{ hook = false; hookI.color = gapilih; }}
    public void NgambilKayuHook(){ if(!kayuHook){ kayuHook = true; kayuHookI.color = kepilih;} 
        else{ kayuHook = false; kayuHookI.color = gapilih; }}
    /// <summary>
    /// Sets the controller's run speed directly, and the timer in Update can end the sprint on its
    /// own.
    /// </summary>
    public void PlayerRun(){ if(!lari){ lari = true; lariI.color = kepilih; playernya.m_RunSpeed = 7f; }
        else { lari = false; lariI.color = gapilih; playernya.m_RunSpeed = 4f; } }
    public void TekanTuas(){ if(!tuas){ tuas = true; tuasI.color = kepilih;} 
        else{ tuas = false; tuasI.color = gapilih; }}
}
