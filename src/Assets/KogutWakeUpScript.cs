/*
 * Runs a scripted sequence when PORK enters the trigger. World movement is halted, then Update
 * steps through animStatus 1 to 3: it raises the background, slides the camera left and lets the
 * pork's "suprice" pose run out. Stage 4 starts only through PassToAction, which moves KogutReal
 * into place and raises runPanel before this object removes itself.
 */
using UnityEngine;

[System.Serializable]
public class KogutWakeUpScript : MonoBehaviour {
	
	public GameObject SleepyKogut;
	public GameObject BackgroundtoMove;
	public GameObject runPanel;
	public GameObject KogutPlacement;
	public GameObject KogutReal;
	
	public float CamPosition;
	
	/// <summary>
	/// 0 leaves Update idle, and 1 to 4 select which step Update runs each frame.
	/// </summary>
	public int animStatus;
	
	private int ritmcounter;

	void Start () {
	
	}

	void Update () {
		if(animStatus == 1){
			MoveBackground();
		}
		if(animStatus == 2){
			BackCamX();
		}
		if(animStatus == 3){
			KogutRun();
		}
		if(animStatus == 4){
			ShowRunPanel();
		}
	}
	
	void OnTriggerEnter2D (Collider2D obj) {
		if(obj.transform.name == "PORK"){
			main.mainSpeed=0;
			main.Rider.GetComponent<rider>().TestRider();
			CamPosition = main.CameraView.transform.position.x;
			
			main.NoAction = true;
			main.a_change = false;
			main.realSpeed =0;
			animStatus = 1;
			
			// PlayerPrefs returns 0 for a missing key. PassToAction stores 1, so later entries
			// skip the surprised pose.
			if(PlayerPrefs.GetInt("FinalShorter") == 0){
				main.Pork.transform.GetComponent<Animator>().SetBool("suprice", true);	
			}
		}
	}
	
	public void MoveBackground () {
		Vector3 backPos = BackgroundtoMove.transform.localPosition;
		backPos.y = BackgroundtoMove.transform.localPosition.y+0.02f;
		BackgroundtoMove.transform.localPosition = backPos;
		
		// At 0.02 per frame, a background starting at local y -2.33 takes about 50 frames to pass
		// -1.33.
		if(BackgroundtoMove.transform.localPosition.y>-1.33f){
			animStatus = 2;
		}
	}
	
	public void BackCamX () {
		// The camera slides left at 2 units per second until it is 7 units left of where it stood
		// at the trigger. It is then snapped exactly there so it cannot overshoot.
		if(main.CameraView.transform.position.x>CamPosition-7){
			main.CameraView.transform.Translate(Vector2.right * Time.deltaTime * (-2));
		}else{
			Vector3 camPos = main.CameraView.transform.position;
			camPos.x = CamPosition-7;
			main.CameraView.transform.position = camPos;
			animStatus = 3;
			SleepyKogut.GetComponent<kogutStarterScript>().startAnimation();
		}
	}
	
	public void	KogutRun () {
		ritmcounter++;
		// Just over 100 frames after stage 3 begins, the surprised pose is cleared and Update goes
		// idle until PassToAction.
		if(ritmcounter>100){
			main.Pork.transform.GetComponent<Animator>().SetBool("suprice", false);
			animStatus = 0;
			ritmcounter=0;
		}
	}
	
	public void PassToAction () {
		animStatus = 4;
		Vector3 kogutPos = KogutReal.transform.position;
		kogutPos.y = KogutPlacement.transform.position.y;
		KogutReal.transform.position = kogutPos;
		kogutPos = KogutReal.transform.position;
		kogutPos.x = KogutPlacement.transform.position.x;
		KogutReal.transform.position = kogutPos;
		KogutReal.GetComponent<kogutCorpseScript>().Go();
		PlayerPrefs.SetInt("FinalShorter", 1);
	}
	
	public void ShowRunPanel () {
		// The panel rises until it passes this object's y, and destroying this object ends the
		// whole sequence.
		if(runPanel.transform.position.y<=transform.position.y){
			runPanel.transform.Translate(Vector2.up * Time.deltaTime * 3);
		}else{
			Destroy(gameObject);
		}
	}
}
