/*
 * Tracks player health. Update mirrors it to a slider, clamps it to 0 to 100 with a game-over
 * panel at 0, toggles a sphere collider and runs the damage overlay. MunculLayarDarah plays a
 * random hurt clip and flags a hit for the next Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour
{

    public float health;
    public GameObject darahUi;
    public GameObject gameOverPanel;
    public Image darahUii;
    public Color tujuhLima;
    public float fadeTime;
    public Slider playerSlider;

    public GameObject zombieDetection;
    public GameObject danSeterusnya;

    public AudioClip[] playerDamageArray;
    public AudioSource suaraAudio;

    private bool kenaPlayer;

    private SphereCollider sc;

    // Start is called before the first frame update
    void Start()
    {
        gameOverPanel.SetActive(false);
        darahUi.SetActive(false);

        sc = GetComponent<SphereCollider>();
    }

    // Update is called once per frame
    void Update()
    {
        playerSlider.value = health;

        // The sphere collider is on while either detection object is active and off when both are
        // inactive.
        if(zombieDetection.activeSelf == true || danSeterusnya.activeSelf == true || zombieDetection.activeSelf == true && danSeterusnya.activeSelf == true)
        {
            sc.enabled = true;
        }
        else if(zombieDetection.activeSelf == false && danSeterusnya.activeSelf == false)
        {
            sc.enabled = false;
        }
        if (health <= 0)
        {
            health = 0;
            gameOverPanel.SetActive(true);
        }
        if(health > 100)
        {
            health = 100;
        }

        if (kenaPlayer)
        {
            darahUi.SetActive(true);
            // A hit snaps the overlay to tujuhLima; kenaPlayer is cleared below, so the following
            // frames fade it out.
            darahUii.color = tujuhLima;
        }
        else
        {
            // Lerp moves fadeTime times deltaTime of the way to clear each frame; fadeTime 2 at 50
            // fps removes four percent of the remaining color per frame.
            darahUii.color = Color.Lerp(darahUii.color, Color.clear, fadeTime * Time.deltaTime);
        }
        
        kenaPlayer = false;
        
    }

    public void MunculLayarDarah()
    {
        // Random.Range with ints excludes the upper bound, so any array index can be chosen; an
        // empty array would throw.
        suaraAudio.clip = playerDamageArray[Random.Range(0, playerDamageArray.Length)];
        suaraAudio.PlayOneShot(suaraAudio.clip);

        kenaPlayer = true;
    }
    
}
