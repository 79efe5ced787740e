/*
 * When RIDER enters, it snaps the rider onto this object, fires "landed" and sets main.OnSit. A
 * frame counter then removes the rider and swaps in EndSprite at 120, and opens the end-of-level
 * menu at 200.
 */
using UnityEngine;

[System.Serializable]
public class bedrecive : MonoBehaviour {

	public Sprite EndSprite;
	public GameObject RidertoDestroy;
	
	private int Counter;
	
	void Start () {
		
	}

	void Update () {
		if(Counter>0){Counter++;}
		
		if(Counter==120){
			Destroy(RidertoDestroy);
			this.GetComponent<SpriteRenderer>().sprite =  EndSprite;
		}
		if(Counter==200){
			// Resetting to 0 stops the Counter>0 increment, so the menu flags are set only once.
			Counter=0;
			main.menuOpen = true;
			main.EndLevelMessage =true;
		}

		
	}
	
	void OnTriggerEnter2D(Collider2D obj) {
		if(obj.gameObject.transform.name == "RIDER"){
			RidertoDestroy = obj.gameObject;
			Counter = 1;

			float PosY = transform.position.y;
			Vector3 objPos = obj.transform.position;
			objPos.y = PosY;
			obj.transform.position = objPos;
			
			float PosX = transform.position.x;
			objPos = obj.transform.position;
			objPos.x = PosX;
			obj.transform.position = objPos;
			
			obj.GetComponent<Animator>().SetTrigger("landed");
			
			main.OnSit = true;
		}
	}
	
}
