using UnityEngine;

namespace FluffyUnderware.Curvy
{
    public class repeatspline : MonoBehaviour
    {
        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {

        }

        void OnTriggerEnter(Collider other)
        {
            if (other.tag == "Player")
            {
                // Restarts the player's spline following when it enters this trigger, so the track
                // can repeat.
                other.gameObject.GetComponent<FollowSpline>().Initialize();
            }

        }


    }
}
