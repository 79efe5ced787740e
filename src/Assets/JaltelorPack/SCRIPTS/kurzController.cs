/*
 * Spawns dust clouds: PutKurz scatters five of them around a point, and addKurz creates each one,
 * names it after its layer and files it under kurzContainer.
 */
using UnityEngine;

public class kurzController : MonoBehaviour {
  public Transform prekurz;
  // Use this for initialization
  void Start () {
  }
  
  // Update is called once per frame
  void Update () {
  
  }
  public void PutKurz(Vector3 KurzInicialPos){
    for(int a =0; a<5; a++){
      Vector3 posi = new Vector3(Random.Range(-2,2)+KurzInicialPos.x,Random.Range(-0.5f, 2)+KurzInicialPos.y, 0);
      // The integer overload excludes its upper bound, so this yields -1 or 0, which picks layer 9
      // or layer 2.
      int layerc = Random.Range(-1,1);
      int picked;
      if(layerc<0)picked=9;
      else picked=2;
      this.addKurz(posi, picked);
    }
  }

  public void addKurz(Vector3 kposition, int nleyer){
    Instantiate(prekurz, kposition, Quaternion.identity);
    // The new clone is found by its default clone name, and renaming it right away keeps the next
    // lookup from finding this one again.
    GameObject dust =GameObject.Find("oblok-kurzu(Clone)");
    if(dust !=null){
      dust.transform.name = "kurz"+nleyer;
      dust.transform.parent = GameObject.Find("kurzContainer").transform;
      dust.layer = nleyer;
    }
  }
}
