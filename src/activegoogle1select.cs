using UnityEngine;

public class activegoogle1select : MonoBehaviour
{
	public GameObject Select;
	public GameObject google1text;
	public GameObject google1buy;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Re-applied each frame, so Select stays shown and the google1 buy controls stay hidden.
		if (this.gameObject.activeSelf) {
			
			Select.SetActive (true);
			google1text.SetActive (false);
			google1buy.SetActive (false);

		}
		
		
		
	}
	
}
