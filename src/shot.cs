/*
 * A projectile that is pulled forward when enabled and destroys itself after five seconds unless
 * it ends the game. While the GameOver pref is 0, touching an object tagged "destroyplease" scores
 * a point in the CurrentScore pref. The object named Pyramid steps white→green→yellow→red instead
 * of being destroyed, and turning red retags it "Khallas". Touching a "Khallas" object sets
 * GameOver, bounces the shot back and, three seconds later, shows the failure panel through the
 * spawnposition component on the object tagged Master.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class shot : MonoBehaviour
{
    Transform trx;
    Rigidbody rb;
    float stackwidth;
    GameObject stackset;
    public AudioClip GameOvr;
    AudioSource audioSource;
    public GameObject Stacksound;
    float pich;

    private void OnEnable()
    {
        rb = GetComponent<Rigidbody>();
        // A negative force pulls the body toward the world point (0,0,1) rather than pushing it
        // away, within a 500-unit radius.
        rb.AddExplosionForce(-3000, Vector3.forward,500);
        // This timed self-destruct is cancelled in the game-over branch, so a shot that ends the
        // game is not destroyed by it.
        Invoke("KillME", 5f);
    }
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }
    void KillME()
    {
        Destroy(gameObject);
    }
    private void OnTriggerEnter(Collider col)
    {
        // Once GameOver is 1, every later shot passes through targets with no effect.
        if (PlayerPrefs.GetInt("GameOver")==0)
        {
            if (col.gameObject.tag == "destroyplease")
            {
                if (col.gameObject.name == "Pyramid")
                {
                    // A Pyramid of any other color keeps its color but still scores, and the shot
                    // is still destroyed.
                    if (col.gameObject.GetComponent<Renderer>().material.color == Color.white)
                    {
                        col.gameObject.GetComponent<Renderer>().material.color = Color.green;
                    }
                    else if (col.gameObject.GetComponent<Renderer>().material.color == Color.green)
                    {
                        col.gameObject.GetComponent<Renderer>().material.color = Color.yellow;
                    }
                    else if (col.gameObject.GetComponent<Renderer>().material.color == Color.yellow)
                    {
                        col.gameObject.GetComponent<Renderer>().material.color = Color.red;
                        // The new tag sends the next hit on this Pyramid into the game-over
                        // branch.
                        col.gameObject.tag = "Khallas";
                    }
                    Instantiate(Stacksound);
                    Stacksound.SetActive(true);
                    PlayerPrefs.SetInt("CurrentScore", PlayerPrefs.GetInt("CurrentScore") + 1);
                    Destroy(gameObject);
                }
                else
                {
                    Instantiate(Stacksound);
                    Stacksound.SetActive(true);
                    PlayerPrefs.SetInt("CurrentScore", PlayerPrefs.GetInt("CurrentScore") + 1);
                    Destroy(col.gameObject);
                    Destroy(gameObject);
                }
               
               
            }
            else if (col.gameObject.tag == "Khallas")
            {
                PlayerPrefs.SetInt("GameOver", 1);
                audioSource.PlayOneShot(GameOvr, 0.7f);
                Vector3 fVelocity = transform.TransformDirection(Vector3.forward);
                // The collider's position is used as the reflection normal, and the 0.2 scale
                // leaves only a slow bounce.
                Vector3 reflection = Vector3.Reflect(fVelocity, col.transform.position);
                rb.velocity = reflection * 0.2f;
                col.gameObject.GetComponent<Renderer>().material.color = Color.black;
                GameObject.FindGameObjectWithTag("Master").GetComponent<spawnposition>().FadeOutpanel.SetActive(true);
                GameObject.FindGameObjectWithTag("Master").GetComponent<spawnposition>().audioClipe.SetActive(false);
                Invoke("LevelFailedinvoke", 3f);
                CancelInvoke("KillME");
                Handheld.Vibrate();

            }
        }

    }
    void LevelFailedinvoke()
    {
        // Skipped when either result panel is already active, so an already-shown failure or win
        // screen is not overwritten.
        if (!GameObject.FindGameObjectWithTag("Master").GetComponent<spawnposition>().LevelFailed.activeSelf&&!GameObject.FindGameObjectWithTag("Master").GetComponent<spawnposition>().LevelCompelet.activeSelf)
        {
            GameObject.FindGameObjectWithTag("Master").GetComponent<spawnposition>().LevelFailed.SetActive(true);
            GameObject.FindGameObjectWithTag("Master").GetComponent<spawnposition>().LevelCompelet.SetActive(false);
            GameObject.FindGameObjectWithTag("Master").GetComponent<spawnposition>().ShowVideoads();
        }
    }
}
