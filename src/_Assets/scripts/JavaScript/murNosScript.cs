/*
 * When PORK enters this trigger, motion stops at once: mainSpeed and realSpeed go to 0, ramping is
 * cancelled and the rider's TestRider runs. When PORK leaves, main.CamTest checks the camera
 * height.
 */
using System;
using UnityEngine;

[Serializable]
public class murNosScript : MonoBehaviour {
    public virtual void Start () {
    }
    public virtual void Update () {
    }
    public virtual void OnTriggerEnter2D (Collider2D obj) {
        if (obj.transform.name == "PORK") {
            main.mainSpeed = 0;
            main.Rider.GetComponent<rider>().TestRider();
            main.a_change = false;
            main.realSpeed = 0;
        }
    }
    public virtual void OnTriggerExit2D (Collider2D obj) {
        if (obj.transform.name == "PORK") {
            main.CamTest();
        }
    }
}
