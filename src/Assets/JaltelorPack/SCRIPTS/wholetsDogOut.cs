/*
 * Plays the scene where the big dog breaks out of its box once the pig enters this trigger.
 * ActionProces steps through the scene: 1 pans the camera left, 2 clears the box with dust and
 * spawns the dog, and 3 gives control back and starts the dog. Stage 4 pans the camera back while
 * raising runPanel, and stage 5 destroys this object.
 */
using UnityEngine;

public class wholetsDogOut : MonoBehaviour {
  public GameObject BoxWithDog;
  public Vector3 BoxLocalization;
  public GameObject kurzContainer;
  public Transform BigDog;
  public GameObject runPanel;
  public float CamPosition;
  int ActionProces;
  int counter;

  // Use this for initialization
  void Start () {
    kurzContainer=GameObject.Find("kurzContainer");
  }

  void OnTriggerEnter2D(Collider2D obj){
    if(obj.transform.name=="PORK"){
      main.mainSpeed = 0;
      main.Rider.GetComponent<rider>().TestRider();
      main.NoAction = true;
      main.a_change = false;
      main.realSpeed=0;
      CamPosition=main.CameraView.transform.position.x;
      // The box position is stored before stage 2 destroys the box, so the dust and the dog can
      // still be placed there.
      BoxLocalization=new Vector3(BoxWithDog.transform.position.x, BoxWithDog.transform.position.y-0.12f, 0);
      ActionProces=1;
    }
  }

  // Update is called once per frame
  void Update () {
    if(ActionProces>0){
      if(ActionProces==1){
        MoveCamX();
      }
      if(ActionProces==2){
        counter++;
        Destroy(BoxWithDog.gameObject);
        // Dust bursts come at counter 10, 20 and 30, the dog appears at 20, and the stage ends at
        // 31.
        if(counter%10==0)
          kurzContainer.GetComponent<kurzController>().PutKurz(new Vector3(BoxLocalization.x, BoxLocalization.y-0.5f, 0));
        if(counter==20){
          Instantiate(BigDog, new Vector3(BoxLocalization.x-1.5f, BoxLocalization.y, 0), Quaternion.identity);
          sound.ChangeSound("fast");
        }
        if(counter>30){
          counter=0;
          ActionProces++;
        }
      }
      if(ActionProces==3){
        main.realSpeed=2;
        main.NoAction = false;
        main.a_change = true;
        // This path lookup relies on bigDogHead renaming its root to BigDog when it wakes.
        GameObject.Find("BigDog/bigDog_head").GetComponent<bigDogHead>().startmove();
        ActionProces++;
      }
      if(ActionProces==4){
        BackCamX();
        ShowRunPanel();
      }
      if(ActionProces==5) Destroy(gameObject);
    }
  }
  void MoveCamX(){
    if(main.CameraView.transform.position.x>CamPosition-4)
      main.CameraView.transform.Translate(Vector2.right*Time.deltaTime*(-2));
    else ActionProces = 2;
  }
  void BackCamX(){
    // The camera returns at 0.5 units per second to 1.5 units left of where it started, and
    // runPanel rises only while this stage lasts.
    if(main.CameraView.transform.position.x<CamPosition-1.5f)
      main.CameraView.transform.Translate(Vector2.right*Time.deltaTime*0.5f);
    else{
      Vector3 vals=main.CameraView.transform.position;
      vals.x = CamPosition-1.5f;
      main.CameraView.transform.position=vals;
      ActionProces++;
    }
  }
  void ShowRunPanel(){
    if(runPanel.transform.position.y<=this.transform.position.y)
      runPanel.transform.Translate(Vector2.up*Time.deltaTime*3);
  }
}
