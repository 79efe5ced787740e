using UnityEngine;

[System.Serializable]
public class shadow : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	 if (main.NoAction == false) { TestShadow(); }	
	}

   public void TestShadow() {
		 // With no Pork, or while airborne, the shadow keeps its x but is moved to y = -10.
		 if (!main.Pork || main.grounded == false) { 
		 Vector3 pos = transform.position;
		 pos.y = -10;
		 transform.position = pos; }
		 else { 
		  transform.position = main.Pork.transform.position;
		 }
	}
}
