/*
 * Rises straight up at 3 units per second from the sixth frame on and destroys itself after 150
 * frames, and Awake mutes its audio when sound effects are off.
 */
using UnityEngine;

[System.Serializable]
public class portalFlyUp : MonoBehaviour {
private int Counter = 0;
	// Use this for initialization
	public void Start () {
	
	}
	
	public void Awake() 
	{
    if (main.soundeffects == false) { transform.GetComponent<AudioSource>().mute = true; }
	}

	public void Update () {
	 Counter++;
	 if (Counter > 5 ) UpMove(); 
	}
	
	public void UpMove() {
		 transform.Translate(Vector2.up * Time.deltaTime * 3);
		 if (Counter > 150) 
		 {
		   Destroy(gameObject.gameObject);
		 } 
	}
}
