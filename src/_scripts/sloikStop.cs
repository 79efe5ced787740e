using UnityEngine;

[System.Serializable]
public class sloikStop : MonoBehaviour {

public GameObject SloikController;

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
	
	public void OnTriggerEnter2D(Collider2D obj) 
	{
	 if (obj.transform.name == "stopper") { 	    
		SloikController.GetComponent<sloikMachineScript>().StopMove();
		// mainSpeed is zeroed before TestRider runs, so the rider check sees the stopped speed.
		main.mainSpeed = 0;
		main.Rider.GetComponent<rider>().TestRider();
		main.a_change = false;
	    main.realSpeed = 0;			
		}
	}
}
