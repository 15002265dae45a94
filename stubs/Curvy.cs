// Stand-in for the two components of the Curvy spline asset that the scripts call. There is no
// spline here: the walker moves straight along its forward direction.
using UnityEngine;

public class SplineWalker : MonoBehaviour
{
	public float Speed;

	void Update ()
	{
		transform.position += transform.forward * Speed * Time.deltaTime;
	}
}

namespace FluffyUnderware.Curvy
{
	public class FollowSpline : MonoBehaviour
	{
		Vector3 start;

		void Start ()
		{
			start = transform.position;
		}

		/// <summary>
		/// Puts the object back where it stood when it started.
		/// </summary>
		public void Initialize ()
		{
			transform.position = start;
		}
	}
}
