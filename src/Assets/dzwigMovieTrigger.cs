/*
 * On the first PORK entry, halts main's movement and starts the dzwigMovieScript on this object's
 * grandparent, which restores the speed when it finishes. OneTimeUse blocks repeats.
 */
using UnityEngine;

[System.Serializable]
public class dzwigMovieTrigger : MonoBehaviour {

	public GameObject DzwigVader;
	public bool OneTimeUse;
	public dzwigMovieTrigger () {
		OneTimeUse = true;
	}
	void Start () {
		DzwigVader = this.transform.parent.parent.gameObject;
	}
	
	void OnTriggerEnter2D(Collider2D obj) {
		if(obj.transform.name == "PORK"){
			if(OneTimeUse){
				main.mainSpeed=0;
				main.Rider.GetComponent<rider>().TestRider();
				main.a_change = false;
				main.realSpeed =0;
				OneTimeUse=false;
				DzwigVader.GetComponent<dzwigMovieScript>().DzwigOn();
			}
		}
	}
}
