using UnityEngine;

public class heart : MonoBehaviour
{
	public GameObject[] hearts;
	public AudioSource heartaudio;
	public GameObject heartparticle;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider other)
	{
		
		if (other.tag == "heart") {
			other.gameObject.SetActive(false);
			
			// A Barrier.hurt of 1 to 3 restores hearts[0] to hearts[2]; any other value restores
			// none.
			if(Barrier.hurt==1){
				hearts[0].SetActive(true);
			}  else if(Barrier.hurt==2){
				hearts[1].SetActive(true);
			} else if(Barrier.hurt==3){
				hearts[2].SetActive(true);
			} else {
				
			} 
			// Drops by one on every pickup while hurt, never below 0.
			if (Barrier.hurt > 0)
				Barrier.hurt--;

			heartaudio.Play();
			heartparticle.SetActive(true);
			other.gameObject.SetActive(false);
			// The particles switch off two seconds later.
			Invoke("SetParticlesOff",2);
			
			
		}
		
		
		
	}
	void SetParticlesOff()
	{
		heartparticle.SetActive(false);
	}
}
