/*
 * Places three blast pieces at the camera's corners. It removes the bottom-right one at frame 5,
 * the top-left at frame 10 and the whole object at frame 15.
 */
using UnityEngine;

[System.Serializable]
public class damageBlast : MonoBehaviour {
	
	public GameObject demBlastTL;
	public GameObject demBlastBR;
	public GameObject demBlastTR;
	private int tiktak;
	
	void Awake () {
		// These are half view sizes: orthographic size 5 with aspect 1.6 puts the corners at x ±8
		// and y ±5.
		var mainXY  = new Vector2(Camera.main.orthographicSize * Camera.main.aspect, Camera.main.orthographicSize);
		demBlastTL.transform.localPosition = new Vector3(mainXY.x*-1,mainXY.y*1,4);
		demBlastBR.transform.localPosition = new Vector3(mainXY.x*1,mainXY.y*-1,4);
		demBlastTR.transform.localPosition = new Vector3(mainXY.x*1,mainXY.y*1,4);
	}
	

	void Update () {
		tiktak++;
		if(tiktak==5){
			Destroy(demBlastBR);
		}
		if(tiktak==10){
			Destroy(demBlastTL);
		}
		if(tiktak==15){
			Destroy(gameObject);
		}
	}
	
}
