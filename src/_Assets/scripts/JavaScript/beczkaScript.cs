/*
 * Moves this object along x at Speedy units per second, negated at Start when DirLeft, and spins
 * front by 3 degrees per frame per unit of Speedy. Touching RIDER costs one point through
 * main.AddDemage and bursts it. Hitting PORK or a PorkBlockers-tagged object also bursts it, while
 * hitting total_fondo removes it with no dust.
 */
using System;
using UnityEngine;

[Serializable]
public class beczkaScript : MonoBehaviour {
    public GameObject front;
    public bool DirLeft;
    public int Speedy;
    public Transform prekurz;
    public beczkaScript () {
        Speedy = 2;
    }
    public virtual void Start () {
        if (DirLeft) {
            Speedy *= -1;
        }
        else {
            Speedy *= 1;
        }
    }
    public virtual void Update () {
        transform.Translate(Vector2.right * Time.deltaTime * Speedy);
        float angle = front.transform.rotation.eulerAngles.z + Speedy * -3;
        Quaternion rotation = front.transform.rotation;
        Vector3 euler = rotation.eulerAngles;
        euler.z = angle;
        rotation.eulerAngles = euler;
        front.transform.rotation = rotation;
    }
    public virtual void OnTriggerEnter2D (Collider2D obj) {
        if (obj.gameObject.transform.name == "RIDER") {
            main.AddDemage(1);
            BeczkaBoom();
        }
    }
    public virtual void OnCollisionEnter2D (Collision2D player) {
        if (player.transform.name == "PORK") {
            BeczkaBoom();
        }
        if (player.gameObject.tag == "PorkBlockers") {
            BeczkaBoom();
        }
        if (player.transform.name == "total_fondo") {
            Destroy(gameObject);
        }
    }
    public virtual void BeczkaBoom () {
        Instantiate(prekurz, transform.position, Quaternion.identity);
        // The spawned instance is found by its clone name; if no such object exists, Find returns
        // null and the next line throws. Renaming it keeps later Finds off it, and parenting it to
        // LEVEL makes it scroll with the level.
        GameObject dust = GameObject.Find("oblok-kurzu(Clone)");
        dust.transform.name = "kurz-beczka";
        dust.transform.parent = GameObject.Find("LEVEL").transform;
        Destroy(gameObject);
    }
}
