/*
 * Gives the player a timed coin magnet. Touching a "Magnet" trigger starts the carry state, shows
 * the hand-tagged magnet mesh and effect, and counts the pickup in the persistent Magnet
 * preference. While carrying, FixedUpdate pulls nearby coins toward the hand and ends the effect
 * after ten seconds; Update keeps the hand mesh and the magnetimage indicator in step with the
 * carry state.
 */
using UnityEngine;

public class Magnet : MonoBehaviour {
    public Transform player;
    public float Speed;

    bool magnetCarry;
    /// <summary>
    /// Seconds spent carrying; reset to 0 only when the effect ends, so a second pickup while
    /// active does not extend the time left.
    /// </summary>
    float time;

    public GameObject[] COINS;
   
    
    public GameObject handmagnet;

    public GameObject magneteffect;

    public AudioSource magnetaudio;
    public GameObject magnetimage;


    void Start () {
        // Coins are cached here and refreshed every frame while carrying, so coins removed during
        // play drop out of the list.
        COINS = GameObject.FindGameObjectsWithTag("coins");
        handmagnet = GameObject.FindGameObjectWithTag("hand");

    }
    

    void Update()
    {
        if (!magnetCarry)
        {
            // Runs every frame, so a "hand"-tagged object must exist in the scene at all times.
            handmagnet = GameObject.FindGameObjectWithTag("hand");
            handmagnet.GetComponent<MeshRenderer>().enabled = false;
           
            magnetimage.SetActive(false);
        }
        else if(magnetCarry)
        {
            COINS = GameObject.FindGameObjectsWithTag("coins");
            handmagnet = GameObject.FindGameObjectWithTag("hand");
            handmagnet.GetComponent<MeshRenderer>().enabled = true;
            
            magnetimage.SetActive(true);
        }
        else
        {

        }
       

    }
    void FixedUpdate()
    {
        
        if (magnetCarry)
        {

            // Inside FixedUpdate deltaTime is the fixed step; with 0.02 seconds the effect ends
            // after 500 steps.
            time = time + 1 * Time.deltaTime;
            if (time >= 10)
            {
                magnetCarry = false;
                time = 0;
                magneteffect.SetActive(false);
            }
            foreach (GameObject coin in COINS)
            {
                handmagnet = GameObject.FindGameObjectWithTag("hand");
                if (handmagnet != null)
                {
                    float dist = Vector3.Distance(handmagnet.transform.position, coin.transform.position);

                    // Only coins within 1 unit of the hand move, at 4 units per second, so coins
                    // further away stay in place.
                    if (dist < 1)
                    {
                        coin.gameObject.transform.Translate((handmagnet.transform.position - coin.transform.position).normalized * 4 * Time.deltaTime, Space.World);
                    }
                    
                }
                
            }
           
        }
    }
    void OnTriggerEnter(Collider other) {
        if (other.tag == "Magnet")
        {

                    if (magnetimage.activeSelf)
                    {
                        magnetimage.SetActive(false);
                    }
                    
            other.gameObject.SetActive(false);
            magnetaudio.Play();
            magnetCarry = true;
            handmagnet = GameObject.FindGameObjectWithTag("hand");
            handmagnet.GetComponent<MeshRenderer>().enabled = true;
            magneteffect.SetActive(true);
            

            // Lifetime pickup count, read by ManageMissionSets as a mission requirement.
            PlayerPrefs.SetInt("Magnet", PlayerPrefs.GetInt("Magnet") + 1);         

        }

            
    
    }
 }
