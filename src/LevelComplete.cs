using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Parkour simulator 3d
/// </summary>   
public class LevelComplete : MonoBehaviour
{
    private bool move; 
    public GameObject player;
    public GameObject Endcube ;
    public GameObject sidecam;
    public GameObject backcam;
    Animator anim;
    public GameObject LevelCompletePannal;
    public AudioSource watersplash;
    public GameObject rain;
    public GameObject rainimage;
   

    void Start()
    {

    }
    void Update()
    {
    }
    void FixedUpdate()
    {
        if (move)
        {
            // Slides the player toward Endcube at 1.5 units per second until EndDrop clears move.
            player.transform.position = Vector3.MoveTowards(player.transform.position, Endcube.transform.position, 1.5f * Time.deltaTime);
        }

    }
   /// <summary>
   /// Only a trigger tagged End starts the finish sequence.
   /// </summary>
   void OnTriggerEnter(Collider other)
    {
        if (other.tag == "End")
        {
            if (other.tag == "End")
            {
                // Turns off both control modes so the player cannot steer during the ending.
                choosecontrol.touch = false;
                choosecontrol.tilt = false;
                // Saves the finished level number unless a later level is already unlocked.
                // Lockmanager unlocks buttons 1 through this value.
                if (PlayerPrefs.GetInt("unlockstatus") < mainmenumanager.levelnum)
                    PlayerPrefs.SetInt("unlockstatus", mainmenumanager.levelnum);//Level unlock when player reaches ends.
                anim = player.GetComponent<Animator>();
                anim.SetBool("fall", true);//Player falls down while he finishes the level
                move = true;
                // The ending takes 3.2 + 1.2 + 0.6 = 5 seconds before the complete panel appears.
                StartCoroutine(EndDrop());
            }
           
        }
        
    }
    IEnumerator EndDrop()
    {
        yield return new WaitForSeconds(3.2f);//Plays the rain, waterbubble etc.
        watersplash.Play();
        rain.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        rainimage.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        move = false;
        LevelCompletePannal.SetActive(true);
    }
   
}
