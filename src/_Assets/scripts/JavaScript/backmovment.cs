/*
 * Scrolls a background object along x at a speed taken from main.mainSpeed and bgFactor. When the
 * object reaches the mirror of its starting x, it snaps back to that start, so the scroll loops.
 * With AlwaysMove it keeps drifting even when mainSpeed is 0.
 */
using System;
using UnityEngine;

[Serializable]
public class backmovment : MonoBehaviour {
    public int bgFactor;
    public float StartPosition;
    public float LoopPosition;
    public float speed;
    public bool AlwaysMove;
    public virtual void Start () {
        StartPosition = transform.position.x;
        LoopPosition = transform.position.x * -1;
    }
    public virtual void Update () {
        if (main.mainSpeed == 0) {
            if (AlwaysMove) {
                Move();
            }
            else {
                return;
            }
        }
        else {
            Move();
        }
    }
    public virtual void Move () {
        if (AlwaysMove) {
            // mainSpeed 4 with bgFactor 2 gives -0.5 * 3 = -1.5 units per second; AlwaysMove uses
            // the value that mainSpeed 2 would give.
            speed = -0.5f * (2f / bgFactor + 1);
        }
        else {
            speed = -0.5f * ((float)main.mainSpeed / bgFactor + 1);
        }
        if (main.mainSpeed < 0 && !(speed >= 0)) {
            speed = speed * -1;
        }
        transform.Translate(Vector2.right * Time.deltaTime * speed);
        if (transform.position.x <= LoopPosition) {
            Vector3 position = transform.position;
            position.x = StartPosition;
            transform.position = position;
        }
    }
}
