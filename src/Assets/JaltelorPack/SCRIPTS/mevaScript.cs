/*
 * Idles a bird with random animation switches until the pig or the rider touches it. It then plays
 * its flight animation and sound and moves its parent wrapper up and sideways, destroying the
 * wrapper once it is more than 20 units above the bird's start.
 */
using UnityEngine;

public class mevaScript : MonoBehaviour {
  float DirLeft;
  float DirUp;
  float StartPoint;
  public Animator mevaAnima;
  public AudioSource mewaAudio;
  public GameObject mewaWrap;
  public bool flyAway;
  public bool AnimType;
  public int animCouter;
  // Use this for initialization
  void Awake(){
    this.DirLeft = Random.Range (-1f, 1f);
    // DirUp falls between 4 and 6 and leans with the sideways drift picked just before it.
    this.DirUp = 5+ this.DirLeft;
    this.StartPoint = this.transform.position.y;
    this.mewaAudio = this.GetComponent<AudioSource>();
    this.mewaWrap=this.transform.parent.gameObject;
  }
  
  // Update is called once per frame
  void Update () {
    if(!this.flyAway){
      this.animCouter++;
      // Frames are counted, not seconds, so the switch comes every 131 frames whatever the frame
      // rate.
      if(this.animCouter>130){
	this.animCouter=0;
	this.ChangeAnim();
      }
    }else this.FlyingAway();
  }
  void ChangeAnim(){
    int pos = Random.Range(0,2);
    if(pos==0)this.mevaAnima.SetBool("anim2", true);
    if(pos==1)this.mevaAnima.SetBool("anim2", false);
  }
  void OnTriggerEnter2D(Collider2D obj){
    if(obj.transform.name=="PORK" || obj.transform.name=="RIDER"){
      this.mevaAnima.SetTrigger("fly");
      if(main.soundeffects)
	this.mewaAudio.Play();
      this.flyAway = true;
    }
  }
  void FlyingAway(){
    mewaWrap.transform.Translate(Vector2.up*Time.deltaTime*DirUp);
    mewaWrap.transform.Translate(Vector2.right*Time.deltaTime*DirLeft);
    if(!(mewaWrap.transform.position.y-this.StartPoint<=20))
      Destroy(mewaWrap.gameObject);
  }
}
