/*
 * Scrolls the level along x whenever mainSpeed is nonzero. The sign flips while mainSpeed is
 * negative and the step is still negative.
 */
using System;
using UnityEngine;

[Serializable]
public class levelmovment : MonoBehaviour {
    public int bgFactor;
    public float StartPosition;
    public float LoopPosition;
    public virtual void Start () {
        StartPosition = transform.position.x;
        LoopPosition = transform.position.x * -1;
    }
    public virtual void Update () {
        if (main.mainSpeed == 0) {
            return;
        }
        Move();
    }
    public virtual void Move () {
        // This is integer division, so mainSpeed 5 with bgFactor 2 gives 2 and a step of -1.5.
        float step = -0.5f * (main.mainSpeed / bgFactor + 1);
        if (main.mainSpeed < 0 && !(step >= 0)) {
            step = step * -1;
        }
        transform.Translate(Vector2.right * Time.deltaTime * step);
    }
}
