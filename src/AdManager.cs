/*
 * Keeps the most recently woken instance in a static field and shows a Unity Ads video when asked.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class AdManager : MonoBehaviour
{
    public static AdManager Instance;

    void Awake()
    {
        Instance = this;
    }

    public void ShowVideo()
    {
        Advertisement.Show();
    }
}
