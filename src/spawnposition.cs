/*
 * Holds the fade, music, failed and complete objects and shows a video ad on request.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class spawnposition : MonoBehaviour
{
    public GameObject FadeOutpanel, audioClipe, LevelFailed, LevelCompelet;

    public void ShowVideoads()
    {
        Advertisement.Show();
    }
}
