/*
 * RIDER or PORK entering the trigger splashes, is destroyed and stops the shared speeds, and a
 * frame counter then ends the run; a "beczka" object only splashes and is destroyed.
 */
using UnityEngine;

public class acidBarrilScript : MonoBehaviour {
	public GameObject AcidPlusk;
	public Animator APAnim;
	public bool FinalEnd;
	public AudioSource audioAcidPlusk;
	private int counter;

	public virtual void Start () {
		APAnim = AcidPlusk.GetComponent<Animator>();
		audioAcidPlusk = GetComponent<AudioSource>();
	}
	
	public virtual void Update () {
		if (FinalEnd) {
			counter ++;
			
			// Counted in frames, so 110 frames after the fall it adds two damage and returns to
			// the checkpoint once; later frames pass 110 and do nothing.
			if (counter == 110) {					// for animation, before ending
				main.AddDemage(2);
				
				main.BackToCheckPoint();
			}
		}
	}
	
	public virtual void OnTriggerEnter2D (Collider2D obj) {

		if (obj.gameObject.transform.name == "RIDER" ||
				 obj.gameObject.transform.name == "PORK") {
			APAnim.SetTrigger("plusk");
			audioAcidPlusk.volume = 1;
			if (main.soundeffects) audioAcidPlusk.Play();
			
			Destroy (obj.gameObject);
			
			main.mainSpeed = 0;
			main.a_change = false;
			main.realSpeed = 0;
			FinalEnd = true;
			counter = 0;
		}

			if (obj.gameObject.transform.name == "beczka") {
			APAnim.SetTrigger("plusk");
			var dist = transform.position.x - main.Pork.transform.position.x;
				
				// dist is this x minus PORK's x: within -5..15 the splash plays at 0.5, otherwise
				// at 0.1, e.g. dist 20 gives 0.1.
				if ( !(dist <= 15) || dist < -5)
 				 audioAcidPlusk.volume = 0.1f;
				else  audioAcidPlusk.volume = 0.5f;
					
			if (main.soundeffects) audioAcidPlusk.Play();
			
			Destroy (obj.gameObject);
		}
	
	}
}
