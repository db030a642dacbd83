/*
 * Laser barrier: it plays an electric sound while a Player-tagged collider is inside its trigger.
 * Once the red, green and blue switches are all set, it destroys laserCollider's object and then
 * itself.
 */
using UnityEngine;

public class PlayerWithLaser : MonoBehaviour
{
    public GameObject laserCollider;
    public LaserRed r;
    public LaserGreen g;
    public LaserBlue b;
    public AudioSource suaraListrik;
    // Update is called once per frame
    void Update()
    {
        if (r.R == true && g.G == true && b.B == true)
        {
            Destroy(laserCollider.gameObject);
            Destroy(gameObject);
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            suaraListrik.Play();
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            suaraListrik.Stop();
        }
    }
}
