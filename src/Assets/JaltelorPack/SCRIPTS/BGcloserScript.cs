/*
 * Pans the camera sideways while the big dog stays inside this trigger at a middling distance from
 * the camera. OnTriggerStay2D decides whether a pan is due, and Update runs MoveCamX each frame
 * while CamMovment is set. MoveCamX snaps the camera to its target, flips CamLeft and ends the
 * pan, so successive pans alternate their offset.
 */
using UnityEngine;

public class BGcloserScript : MonoBehaviour {

  public float BigDogPlace;
  public float CamPosition;
  public bool CamMovment;
  public bool CamLeft;

  float CamMoveVal;
  int CamMoveDir;

  // Use this for initialization
  void Start () {
  
  }
  
  // Update is called once per frame
  void Update () {
    if(CamMovment) MoveCamX();
  }
    void OnTriggerStay2D(Collider2D obj){
      if(obj.gameObject.name=="BigDog"){
	BigDogPlace=obj.transform.position.x;
	CamPosition=main.CameraView.transform.position.x;
	// A pan starts only when the dog is more than 5 and less than 10 units from the camera on x;
	// for example, camera 20 and dog 13 give 7, so it starts.
	if(Mathf.Abs(CamPosition-BigDogPlace)<10 && Mathf.Abs(CamPosition-BigDogPlace)>5)
	  CamMovment = true;
	
	else CamMovment=false;
      }
    }
  void OnTriggerEnter2D(Collider2D obj){
    if(obj.transform.name=="BigDog")
      CamPosition=main.CameraView.transform.position.x;
  }
  void OnTriggerExit2D(Collider2D obj){
    if(obj.transform.name=="BigDog")
      CamMovment=false;
  }

  void MoveCamX(){
    if(CamLeft){
      CamMoveVal=1;
      CamMoveDir=1; 
    }else{
      CamMoveVal=4;
      CamMoveDir=-1;
    }
    		
    if(main.CameraView.transform.position.x>CamPosition-CamMoveVal)
      main.CameraView.transform.Translate(Vector2.right*Time.deltaTime*2*CamMoveDir); 
    else{
      if(CamLeft) CamLeft=false;
      else CamLeft=true;
      Vector3 CamPoz=main.CameraView.transform.position;
      // Snapping to CamPosition minus the offset puts the camera exactly on target, whatever the
      // last frame's step was; with CamLeft false and CamPosition 20, that is 16.
      CamPoz.x=CamPosition-CamMoveVal;
      main.CameraView.transform.position = CamPoz;
      CamMovment=false;
    }    
  }
}
