/*
 * Drives a launcher. Ditekan flips tertekan, and every frame Update slides kayuPelontar toward
 * point[1] while pressed or point[0] otherwise, playing a sound while it travels. The object sits
 * on layer 0 while moving and on layer 8 once the piece has reached its target.
 */
using UnityEngine;

public class Pelontar : MonoBehaviour
{
    public GameObject kayuPelontar;
    public float moveSpeed;

    /// <summary>
    /// Needs at least two entries: index 0 is the rest position and index 1 is the pressed
    /// position.
    /// </summary>
    public Transform[] point;
    public Transform currentPoint;

    public bool tertekan;
    public bool tempatAwal = true;

    public Material tombolMaterial;
    public float tebelnya;
    public float tipisnya;

    public GameObject pelontarSuara;
    public AudioSource suaraPelontar;

    // Start is called before the first frame update
    void Start()
    {
        OutlineGaAktif();
    }

    // Update is called once per frame
    void Update()
    {
        if (tertekan == true)
        {
            // MoveTowards steps at most moveSpeed times deltaTime units and never overshoots, so
            // the equality check below eventually holds; for example, speed 2 at 50 fps moves 0.04
            // per frame.
            kayuPelontar.transform.position = Vector3.MoveTowards(kayuPelontar.transform.position, (currentPoint = point[1]).position, moveSpeed * Time.deltaTime);
            // The layer is reset to 0 every frame and set back to 8 only on arrival, so a frame in
            // transit always ends on layer 0.
            gameObject.layer = 0;
            nyalainAudio();
            if (kayuPelontar.transform.position == currentPoint.position)
            {
                tempatAwal = false;
                suaraPelontar.Stop();
                gameObject.layer = 8;
            }
        }
        else
        {
            kayuPelontar.transform.position = Vector3.MoveTowards(kayuPelontar.transform.position, (currentPoint = point[0]).position, moveSpeed * Time.deltaTime);
            gameObject.layer = 0;
            nyalainAudio();
            if (kayuPelontar.transform.position == currentPoint.position)
            {
                tempatAwal = true;
                suaraPelontar.Stop();
                gameObject.layer = 8;
            }
        }
    }

    private void nyalainAudio()
    {
        // Plays only when the sound object is active, nothing is already playing and the piece has
        // not arrived, so the clip is not restarted every frame.
        if(pelontarSuara.activeSelf == true && !suaraPelontar.isPlaying && kayuPelontar.transform.position != currentPoint.position)
        {
            suaraPelontar.PlayOneShot(suaraPelontar.clip);
        }

    }


    public void Ditekan()
    {
        if(tertekan == true)
        {
            tertekan = false;
        }
        else if(tertekan == false)
        {
            tertekan = true;
        }
    }

    public void BuatOutline()
    {
        tombolMaterial.SetFloat("_OutlineWidth", tebelnya);
    }

    public void OutlineGaAktif()
    {
        tombolMaterial.SetFloat("_OutlineWidth", tipisnya);
    }
}
