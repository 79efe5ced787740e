/*
 * Turns a falling package into a random pickup when it lands. On touching ground it parents itself
 * there, and ChangeBox picks one of the four prefabs handed over by ChargePacks. ChangeBox then
 * spawns a dust cloud and the pickup under LEVEL and destroys the package. Hitting total_fondo
 * just removes the package.
 */
using UnityEngine;

public class packetScript : MonoBehaviour {
  public Transform InPack;
  public Transform kurz;
  public Transform pack1;
  public Transform pack2;
  public Transform pack3;
  public Transform pack4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
  void OnCollisionEnter2D(Collision2D block) {
    if(block.gameObject.tag=="ground"){ 
      this.transform.parent = block.transform;
      ChangeBox();
    }
    if(block.transform.name=="total_fondo")
      Destroy(this.gameObject);
  }

  public void ChargePacks(Transform p1, Transform p2, Transform p3, Transform p4){
    this.pack1 = p1;
    this.pack2 = p2;
    this.pack3 = p3;
    this.pack4 = p4;
  }
  public void ChangeBox(){
    // The integer overload excludes 4, so pack1 to pack4 each have an equal chance; ChargePacks
    // must set them before any landing.
    float KindChange = Mathf.Floor(Random.Range(0,4));
    switch((int)KindChange){
    case 0:
      this.InPack = pack1;
      break;
    case 1:
      this.InPack = pack2;
      break;
    case 2:
      this.InPack = pack3;
      break;
    case 3:
      this.InPack = pack4;
      break;
    default:
      this.InPack = kurz;
      break;
    }
    Instantiate(kurz, this.transform.position, Quaternion.identity);
    GameObject dust=GameObject.Find ("oblok-kurzu(Clone)");
    dust.transform.name="kurz-pack";
    dust.transform.parent=GameObject.Find ("LEVEL").transform;
    GameObject KurzContainer=null;
    KurzContainer = ((Transform)Instantiate(this.InPack, this.transform.position, Quaternion.identity)).gameObject;
    KurzContainer.transform.parent= GameObject.Find ("LEVEL").transform;
    
    Destroy (this.gameObject);
  }
}
