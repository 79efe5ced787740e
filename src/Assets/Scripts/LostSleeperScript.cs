/*
 * When RIDER enters this trigger it adds eight damage and sets main.DeadComment to report the lost
 * sleeper.
 */
using UnityEngine;

public class LostSleeperScript : MonoBehaviour {

public GameObject GameController;

public virtual void Start () {
GameController = GameObject.Find("GameController");}
	

public virtual void Update () {}

public virtual void OnTriggerEnter2D (Collider2D obj) {
		if (obj.gameObject.transform.name == "RIDER") {
		main.AddDemage(8);
		main.DeadComment = "Sleeper LOST!";
	}
}

}
