/*
 * Moves this object along negative x at mRobot_Speed units per second and turns both wheels by 3
 * degrees per frame per unit of speed. Meeting RIDER, mr_blocker or mrTrigger as triggers negates
 * mRobot_Speed. Colliding with PORK or a "blockers"-tagged object does the same.
 */
using System;
using UnityEngine;

[Serializable]
public class musicRobotScript : MonoBehaviour {
    public GameObject frontwheel1;
    public GameObject frontwheel2;
    public int mRobot_Speed;
    public musicRobotScript () {
        mRobot_Speed = 1;
    }
    public virtual void Start () {
    }
    public virtual void Update () {
        transform.Translate(Vector2.right * Time.deltaTime * mRobot_Speed * -1);
        float angle1 = frontwheel1.transform.rotation.eulerAngles.z + mRobot_Speed * 3;
        Quaternion rotation1 = frontwheel1.transform.rotation;
        Vector3 euler1 = rotation1.eulerAngles;
        euler1.z = angle1;
        rotation1.eulerAngles = euler1;
        frontwheel1.transform.rotation = rotation1;
        float angle2 = frontwheel2.transform.rotation.eulerAngles.z + mRobot_Speed * 3;
        Quaternion rotation2 = frontwheel2.transform.rotation;
        Vector3 euler2 = rotation2.eulerAngles;
        euler2.z = angle2;
        rotation2.eulerAngles = euler2;
        frontwheel2.transform.rotation = rotation2;
    }
    public virtual void OnTriggerEnter2D (Collider2D obj) {
        if (obj.gameObject.transform.name == "RIDER"  ||  obj.gameObject.transform.name == "mr_blocker"  ||  obj.gameObject.transform.name == "mrTrigger") {
            // Negating the single speed value reverses travel and wheel spin together; speed 1
            // moves left at 1 unit per second, and after the flip, -1 moves right.
            mRobot_Speed = mRobot_Speed * -1;
        }
    }
    public virtual void OnCollisionEnter2D (Collision2D objct) {
        if (objct.gameObject.transform.name == "PORK"  ||  objct.gameObject.transform.tag == "blockers") {
            mRobot_Speed = mRobot_Speed * -1;
        }
    }
}
