/*
 * While main.MoveCam is set, it slides the camera vertically at Cammovespeed until its y equals
 * main.camMovePoint plus main.PorkDiferenter. It then snaps there and clears MoveCam.
 */
using UnityEngine;

[System.Serializable]
public class cameraScript : MonoBehaviour {
	
	public float Cammovespeed = 6;
	
	public cameraScript () {
		Cammovespeed = 6;
	}
	
	void Awake () {

	}

	void Update () {
		if(main.MoveCam){
			MoveCamOn();
		}
	
	}
	
	public void MoveCamOn () {
		var moveindistance = main.camMovePoint-(transform.position.y-main.PorkDiferenter);
		
		float direct=0;
		if(main.camMovePoint > transform.position.y-main.PorkDiferenter){
		 direct=1;
		}else{
		direct=-1;
		}
		
		
		var camSpeed = Time.deltaTime*Cammovespeed;
		
		// Snapping once the gap is under one frame's step avoids overshoot. For example, speed 6
		// at 0.02 s per frame gives a 0.12 step.
		if(Mathf.Abs(moveindistance) > camSpeed){
			transform.Translate(Vector2.up * Time.deltaTime * Cammovespeed*direct);
		}else{
			Vector3 camPos = transform.position;
			camPos.y = main.camMovePoint+main.PorkDiferenter;
			transform.position = camPos;
			main.MoveCam = false;
		}
		
	}
}
