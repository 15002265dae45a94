/*
 * Handles the player hitting objects tagged "Barrier": each hit stops the SplineWalker on
 * PlayerCube, hides a heart, destroys the barrier and turns off the active choosecontrol input.
 * Two seconds later, speedup or speedup1 restores that input and sets the speed back to 1. The
 * second hit shows LevelFail and sets the time scale to zero.
 */
using UnityEngine;

public class Barrier : MonoBehaviour
{   
    /// <summary>
    /// Static, so every Barrier shares one count. Each instance's Start resets it to zero.
    /// </summary>
    public static int hurt = 0;
    public GameObject[] hearts;
    Animator anim;
    public GameObject Player;
    public GameObject PlayerCube;
    /// <summary>
    /// Saved input mode: 1 is tilt, 2 is touch and 0 is none. speedup and speedup1 clear it.
    /// </summary>
    int control;
    public GameObject LevelFail;
    
    
    // Start is called before the first frame update
    void Start()
    {
        hurt = 0;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Barrier" && Player.activeSelf)
        {

            PlayerCube.GetComponent<SplineWalker>().Speed = 0.0f;
            // The first hit hides hearts[0] and the second hides hearts[1].
            if (hurt == 0)
            {
                hearts[0].SetActive(false);
            }
            if (hurt == 1)
            {
                hearts[1].SetActive(false);
            }
            anim = Player.GetComponent<Animator>();
            anim.SetBool("hurt", true);
            if (choosecontrol.tilt == true)
            {
                control = 1;
                choosecontrol.tilt = false;
            }

            else if (choosecontrol.touch == true)
            {
                control = 2;
                choosecontrol.touch = false; 
            }

            Destroy(other.gameObject);

            Invoke("speedup", 2f);
 
            
            // This is checked before the increment, so the second hit fails the level and leaves
            // hurt at 2.
            if (hurt >= 1)
            {
                LevelFail.SetActive(true);
                Time.timeScale = 0f;      

            }
            hurt++;
        }

        if (other.tag == "Barrier" && !Player.activeSelf)
        {
            if (hurt == 0)
            {
                hearts[0].SetActive(false);
            }
            if (hurt == 1)
            {
                hearts[1].SetActive(false);
            }
            PlayerCube.GetComponent<SplineWalker>().Speed = 0.0f;
            // This branch leaves the animator untouched, and speedup1 matches that.
            skateboard.time = 10.0f;
            
            Destroy(other.gameObject);

            Invoke("speedup1", 2f);


            if (hurt >= 1)
            {
                LevelFail.SetActive(true);
                Time.timeScale = 0f;
            }
            hurt++;
        }    
    }

    void speedup()
    {

        if (control == 1)
        {
            control = 0;
            choosecontrol.tilt = true;
        }

        else if (control == 2)
        {
            control = 0;
            choosecontrol.touch = true;
        }
       
        // Ends the hurt animation that OnTriggerEnter started.
        anim.SetBool("hurt", false);
        PlayerCube.GetComponent<SplineWalker>().Speed = 1.0f;
    }

    void speedup1()
    {
        if (control == 1)
        {
            control = 0;
            choosecontrol.tilt = true;
        }

        else if (control == 2)
        {
            control = 0;
            choosecontrol.touch = true;
        }

        PlayerCube.GetComponent<SplineWalker>().Speed = 1.0f;
    }



}
