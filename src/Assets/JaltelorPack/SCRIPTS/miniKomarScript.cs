/*
 * Drives an insect that flies vertically to a height picked relative to the pig, then waits and
 * sweeps left, and it hurts the pig or rider on contact. Awake fixes FromUp and AtackPosition, and
 * Update climbs or descends until that height is crossed. PassToAtack then snaps the insect to
 * that height and arms Attack, and Atacking runs the frame-counted sweep.
 */
using UnityEngine;

public class miniKomarScript : MonoBehaviour {

  public float TargetPlace;
  public float AtackPosition;
  public int FromUp=-1;
  public Transform prekurz;
  public AudioSource audioMiniComar;
  bool getPlace=true;
  bool Attack;
  int Counting;
  
  // Use this for initialization
  void Start () {
  }
  void Awake () {

    this.TargetPlace = GameObject.Find("PORK").transform.position.y;
    // FromUp is +1 when the pig starts above the insect, so the insect climbs; otherwise FromUp
    // stays -1 and it descends.
    if(TargetPlace>this.transform.position.y)FromUp=1;
    float heightPick = Mathf.Floor(Random.Range(0,3));
    this.audioMiniComar = this.GetComponent<AudioSource>();
 
    switch((int)heightPick){
    case 0:
      this.AtackPosition = TargetPlace+0.5f;
      break;
    case 1:
      this.AtackPosition = TargetPlace+2;
      break;
    case 2:
      this.AtackPosition = TargetPlace+1.5f;
      break;
    default:
      this.AtackPosition = TargetPlace-3;
      break;
    }
  }

  // Update is called once per frame
  void Update () {
    if(main.soundeffects)
      this.audioMiniComar.mute=false;
    else this.audioMiniComar.mute=true;
    
    if(this.getPlace){
      this.transform.Translate(Vector2.up*Time.deltaTime*this.FromUp*2);
      // Each check fires only for its matching direction, so the insect stops on crossing
      // AtackPosition from either side.
      if(this.transform.position.y>this.AtackPosition && FromUp>0)
	{
	  PassToAtack();
	  this.getPlace=false;
	}
      if(this.transform.position.y<this.AtackPosition && FromUp<0)
	{
	  PassToAtack();
	  this.getPlace=false;
	}
    }
    if(Attack)
      Atacking();
  
  }
  public void PassToAtack(){
    Vector3 pozz = this.transform.position;
    pozz.y = this.AtackPosition;
    this.transform.position= pozz;
    this.Attack=true;
    if(main.soundeffects)
      audioMiniComar.Play();
    
  }

  public void Atacking(){
    this.Counting++;
    // After 80 frames it moves left at 5 units per second, and at 401 frames it is removed.
    if(this.Counting>80)
      this.transform.Translate(Vector2.right*Time.deltaTime*(-5));
    if(this.Counting>400)
      Destroy(this.gameObject);
  }

  void OnTriggerEnter2D(Collider2D obj){
    if(obj.transform.name=="PORK" || obj.transform.name=="RIDER"){
      main.AddDemage(1);
      Instantiate(prekurz, this.transform.position, Quaternion.identity);
      // The dust cloud is picked up by its clone name and renamed at once, so a later lookup by
      // that name won't return it.
      GameObject kurzTarget = GameObject.Find ("oblok-kurzu(Clone)");
      kurzTarget.transform.name="kurz-beczka";
      kurzTarget.transform.parent=GameObject.Find ("LEVEL").transform;
      Destroy(this.gameObject);
    }
    
  }
}
