/*
 * Runs a closing cut-scene once the pig enters this trigger. It freezes player control and pans
 * the camera 4 units left, then speeds time up until AllBack reports the dog is done. After that
 * it pans back, restores control and removes itself. ActionProces is the stage counter that Update
 * steps through, and 0 means idle.
 */
using UnityEngine;

public class BigDogEnd : MonoBehaviour {
  public GameObject kurzContainer;
  public GameObject BigDog;
  public float CamPosition;
  int ActionProces=0;

  bool Done;
  // Use this for initialization
  void Start () {
    kurzContainer=GameObject.Find("kurzContainer");
  }
  
  // Update is called once per frame
  void Update () {
    if(ActionProces>0){
      if(ActionProces==1){
        MoveCamX();
      }
      if(ActionProces==2){
        // Done may already be set before this stage is reached, and then the stage passes on its
        // first frame.
        if(Done){
          Time.timeScale = 1;
          ActionProces=3;
        }else Time.timeScale = 1.5f;
      }
      if(ActionProces==3) BackCamX();
    }
  }
  void OnTriggerEnter2D(Collider2D obj){
    if(obj.transform.name=="PORK"){
      main.mainSpeed = 0;
      main.Rider.GetComponent<rider>().TestRider();
      BigDog=GameObject.Find("BigDog");
      main.NoAction = true;
      main.a_change = false;
      main.realSpeed=0;
      CamPosition=main.CameraView.transform.position.x;
      ActionProces=1;
    }
  }
  void MoveCamX(){
    if(main.CameraView.transform.position.x>CamPosition-4)
      main.CameraView.transform.Translate(Vector2.right*Time.deltaTime*(-2));
    else ActionProces = 2;
  }
  void BackCamX(){
    if(main.CameraView.transform.position.x<CamPosition)
      main.CameraView.transform.Translate(Vector2.right*Time.deltaTime*1);
    else{
      // Snapping to CamPosition removes the overshoot left by the last frame's step before control
      // is handed back.
      Vector3 vals=main.CameraView.transform.position;
      vals.x = CamPosition;
      main.CameraView.transform.position=vals;
      EndAnim();
    }
  }
  void EndAnim(){
    main.mainSpeed = 0;
    main.realSpeed=0;
    main.NoAction = false;
    main.a_change = true;
    Destroy(gameObject);
  }
  public void AllBack(){
    Done=true;
  }
}
