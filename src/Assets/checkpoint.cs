/*
 * When PORK leaves this trigger, stores the LEVEL object's x and this checkpoint's own y in main
 * as the checkpoint position.
 */
using UnityEngine;

[System.Serializable]
public class checkpoint : MonoBehaviour {

	public GameObject GameController;
	public GameObject Level;

	void Start () {
		GameController = GameObject.Find("GameController");
		Level = GameObject.Find("LEVEL");
	}

	void Update () {
	
	}

	void OnTriggerExit2D (Collider2D obj) {
		if(obj.transform.name == "PORK"){
			main.CheckPointPosX = Level.transform.position.x;
			
			main.CheckPointPosY= transform.position.y;
			
		}
	}
}
