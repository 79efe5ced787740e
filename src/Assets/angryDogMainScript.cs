/*
 * While PORK overlaps the trigger, the dog records the pork's position and, on a frame counter,
 * either jumps at it or runs toward it. After the pork leaves, the dog keeps going until the
 * counter reaches 400 and then stands still.
 */
using UnityEngine;


[System.Serializable]
public class angryDogMainScript : MonoBehaviour {

	public GameObject DogCorps;
	public GameObject DogShadow;
	
	public Animator DogCorpsAnim;
	
	public bool Active;
	public bool Onrun;
	public bool Stopping;
	
	public Vector2 PorkPosition;
	public int ProcesCount;
	public int RunDirect = 1;
	
	public AudioSource audioDog;
	
	void Start () {
		DogCorps = this.transform.Find("angryDogRip/CORPSE").gameObject;
		DogShadow = this.transform.Find("angryDogRip").gameObject;
		
		DogCorpsAnim = DogCorps.GetComponent<Animator>();
		
		audioDog = GetComponent<AudioSource>();
		
		
	}

	void Update () {
		if(Active){
			// TestAtencion runs at count 20, and the count restarts at 100 while the pork is
			// inside. Once Stopping is set it runs on to 400, so the dog reacts every 100 frames
			// in range and gives up 380 frames after its last check.
			ProcesCount++;
			
			if(ProcesCount == 20){
				TestAtencion();
			}
			if(ProcesCount == 100 && !Stopping){
				ProcesCount = 0;
			}
			
			if(ProcesCount >= 400){
				ProcesCount = 0;
				Onrun = false;
				Active = false;
				Stopping = false;
				DogCorpsAnim.SetTrigger("dogStay");
			}
		}
		if(Onrun){
			transform.Translate(Vector2.right * Time.deltaTime * RunDirect * 3);
		}
	}
	
	
	
	void OnTriggerEnter2D (Collider2D obj) {

		if(obj.transform.name == "PORK"){
			if(main.soundeffects ){audioDog.Play();}
		}
		
	}
	
	void OnTriggerStay2D (Collider2D obj) {

		if(obj.transform.name == "PORK"){
			PorkPosition = new Vector2(obj.transform.position.x,obj.transform.position.y);
			Active = true;
		}
		
	}
	
	void OnTriggerExit2D (Collider2D obj) {
		if(obj.transform.name == "PORK"){
			Stopping = true;
		}
	}
	
	public void TestAtencion () {
		var Porkpos = DogCorps.transform.TransformPoint (Vector3.zero);
		
		var Distance = Mathf.Abs(Porkpos.x-PorkPosition.x);
		
		// Distance is horizontal only, and the dog jumps when within 1.5 and lower than the pork.
		// Exactly 1.5 matches no branch. Example: dog x 2 and pork x 5 give 3, so it runs right
		// with RunDirect 1.
		if(Distance < 1.5f && Porkpos.y < PorkPosition.y){
			DogCorpsAnim.SetTrigger("dogJump");
			if(main.soundeffects ){audioDog.Play();}
			Onrun = false;
		}
		if(Distance > 1.5f && Porkpos.x < PorkPosition.x){
			Onrun = true;
			DogShadow.transform.eulerAngles = new Vector2(0,0);
			RunDirect =  1;
			DogCorpsAnim.SetTrigger("dogRun");
		}
		if(Distance > 1.5f && Porkpos.x > PorkPosition.x){
			Onrun = true;
			RunDirect = -1;
			DogShadow.transform.eulerAngles = new Vector2(0,180);
			DogCorpsAnim.SetTrigger("dogRun");
		}
	}
	/// <summary>
	/// Reverses RunDirect and mirrors DogShadow by 180 degrees about y to match the new direction.
	/// </summary>
	public void ChangeWay () {
		if(RunDirect==-1){
			RunDirect=1;
			DogShadow.transform.eulerAngles = new Vector2(0,0);
		}else{
		RunDirect=-1;
		DogShadow.transform.eulerAngles = new Vector2(0,180);
		}
	}
	
	
}
