/*
 * When PORK or startSleeper enters this trigger, CamPointBonus.x is added to main.PorkDiferenter
 * and main.camMovePoint and main.MoveCam is set; on exit PorkDiferenter goes back to 2, while
 * camMovePoint keeps its sum.
 */
using UnityEngine;

public class BringCamHere : MonoBehaviour {
	public GameObject MainCamObj;
	public Vector2 CamPointBonus;
	public virtual void Start () {
		MainCamObj=GameObject.Find("Main Camera");
	}

	
	public virtual void OnTriggerEnter2D (Collider2D obj) {
		if (obj.gameObject.transform.name=="PORK" || obj.gameObject.transform.name=="startSleeper") {
			main.PorkDiferenter+=CamPointBonus.x;
			main.MoveCam = true;
			main.camMovePoint += CamPointBonus.x;
		}
	}
	
	public virtual void OnTriggerExit2D (Collider2D obj) {
		if (obj.gameObject.transform.name=="PORK" || obj.gameObject.transform.name=="startSleeper") {
			main.PorkDiferenter=2f;
			main.MoveCam = true;
		}
	}
}
