/*
 * Drives the big dog that chases the rider. startmove sets it going, and Update speeds it up along
 * a fixed height and turns it round 120 frames after it passes the rider. Trigger hits smash
 * obstacles, eat the rider, or end the chase at its end trigger. Awake renames the root to BigDog,
 * which other scripts use to find it, and moves the wrapper under LEVEL.
 */
using UnityEngine;

public class bigDogHead : MonoBehaviour {
  public Animator BDAnim;
  public AudioSource wroahSound;
  public AudioSource auuuSound;

  public GameObject BigDogRoot;
  public GameObject BigDogWrap;
  public GameObject kurzContainer;
  public bool onMove;
  public bool FinalWin;
  public float Speed;
  public int Direction=1;
  public float LinePosition;
  int count;
  public bool DirChange;
  int Retorncount;

  void Awake(){
    BigDogRoot=this.transform.parent.gameObject;
    BigDogWrap=BigDogRoot.transform.parent.gameObject;
    BigDogRoot.transform.name="BigDog";
    BDAnim=BigDogRoot.GetComponent<Animator>();
    kurzContainer=GameObject.Find("kurzContainer");
    // LinePosition keeps the height the wrapper started at, and Update forces that height back
    // every frame.
    LinePosition=BigDogWrap.transform.position.y;
    BigDogWrap.transform.parent = GameObject.Find("LEVEL").transform;
  }

  // Update is called once per frame
  void Update(){
    if(this.onMove){
      if(Speed>=4f)Speed=4;
      else Speed+= (4-Speed)/150;

      // Translate moves along the wrapper's own right, so after the 180-degree turn below the same
      // call moves it left.
      BigDogWrap.transform.Translate(Vector2.right*Time.deltaTime*Speed);
      Vector3 fixPORK = BigDogWrap.transform.position;
      fixPORK.y = LinePosition ;
      BigDogWrap.transform.position = fixPORK;
    }else ThatsEnd();

    if(main.Rider !=null)
      if(!(BigDogWrap.transform.position.x <= main.Rider.transform.position.x) && !this.DirChange && this.Direction==1){
	this.DirChange=true;
      }
    if(main.Rider !=null)
      if(!(BigDogWrap.transform.position.x >= main.Rider.transform.position.x) && !this.DirChange && this.Direction==-1){
	this.DirChange=true;
      }
	
    if(this.DirChange){
      Retorncount++;
      if(this.Retorncount==120){
	this.DirChange= false;
	if(this.Direction<0){
	  this.BigDogWrap.transform.eulerAngles= new Vector2(0,0);
	  this.Direction=1;
	}else{
	  this.BigDogWrap.transform.eulerAngles= new Vector2(0,180);
	  this.Direction=-1;
	}
	// Each turn drops the speed back to 2, and the easing above then builds it up toward 4 again.
	this.Speed = 2;
	this.Retorncount=0;
	if(main.soundeffects)
	  wroahSound.Play();
      }
    }
  }
  void ChangeDir(){
			
	    
  }

  public void startmove(){
    this.onMove = true;
    this.BDAnim.SetTrigger("movving");
    if(main.soundeffects)
      auuuSound.Play();
  }

  void OnTriggerEnter2D(Collider2D obdzekt){
    if(obdzekt.gameObject.tag=="blockers" || obdzekt.gameObject.tag=="PorkBlockers" ){
      if(main.soundeffects)
	wroahSound.Play();
      Vector3 poz = obdzekt.transform.position;
      this.kurzContainer.GetComponent<kurzController>().PutKurz(poz);
      // Each obstacle smashed costs 0.3 of speed, which the easing in Update wins back over time.
      Speed-=0.3f;
      
      string par = obdzekt.transform.parent.name;
      // An obstacle sitting directly under LEVEL is removed on its own; otherwise its whole parent
      // goes, unless the obstacle itself is named wieslaw-main, and then nothing is removed.
      if(par == "LEVEL")Destroy(obdzekt.gameObject);
      else
	if(obdzekt.gameObject.name!="wieslaw-main")
	  Destroy(obdzekt.transform.parent.gameObject);
    }
    if(obdzekt.gameObject.name=="BDjump"){
      this.BDAnim.SetTrigger("jump");
    }

    if(obdzekt.gameObject.name=="RIDER"){
      if(main.soundeffects)
	auuuSound.Play();
      main.DeadComment = "Sleeper was eaten";
      this.BDAnim.SetTrigger("movving");
      Destroy(obdzekt.gameObject);
      main.mainSpeed = 0;
      main.NoAction = true;
      main.a_change = false;
      main.realSpeed=0;
      // Clearing onMove sends each later Update into ThatsEnd, where the FinalWin countdown runs.
      this.onMove = false;
      FinalWin = true;
    }

    if(obdzekt.gameObject.name=="BigDogEndtrigger"){
      float PoY = 1.24f;
      Vector3 PoO = this.BigDogWrap.transform.localPosition;
      PoO.y = PoY;
      this.BigDogWrap.transform.localPosition=PoO;
      float PoX = 268.49f;
      Vector3 PoO2 = this.BigDogWrap.transform.localPosition;
      PoO2.x =PoX;
      
      this.BigDogWrap.transform.localPosition=PoO2;
      this.BDAnim.SetTrigger("end");
      // AllBack lets the BigDogEnd cut-scene leave its waiting stage and pan the camera back.
      GameObject.Find("DogEndTrigger").GetComponent<BigDogEnd>().AllBack();
      this.onMove=false;
      sound.ChangeSound("slow");
    }
  }
  void ThatsEnd(){
    if(FinalWin){
      // After eating the rider it waits 80 frames and then deals 8 damage, once.
      count++;
      if(count==80)
	main.AddDemage(8);
    }
  }
}
