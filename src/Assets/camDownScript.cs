/*
 * Calls main.CamTest on each physics step that PORK stays inside this trigger while total_fondo
 * does not overlap it. totalDown tracks that overlap through the enter, stay and exit callbacks.
 */
using UnityEngine;

[System.Serializable]
public class camDownScript : MonoBehaviour {

	public GameObject FondoTotal;
	public bool totalDown;

	public camDownScript() {
		totalDown = true;
	}

	void Start () {
		FondoTotal = GameObject.Find("total_fondo");
		totalDown = true;
	}

	void Update () {
	
	}

	void OnTriggerStay2D (Collider2D obj) {
		if(obj.transform.name == "PORK" && !totalDown){
			main.CamTest();
		}
		if(obj.transform.name == "total_fondo"){
			totalDown = true;
		}
	}
	
	void OnTriggerExit2D (Collider2D obj) {
		if(obj.transform.name == "total_fondo"){
			totalDown = false;
		}
	}
	
	
	void OnTriggerEnter2D(Collider2D obj) {
		if(obj.transform.name == "total_fondo"){
			totalDown = true;
		}
	}
	
}
