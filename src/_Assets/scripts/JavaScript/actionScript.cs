/*
 * Turns mouse or touch drags into player commands when the ControllsOptions preference is 2,
 * writing the results into main's static fields. Update tracks press, hold and release. While the
 * button is held, DetectMovment samples the pointer on a five-frame cycle and classifies each drag
 * as right, left, jump or crouch, nudging main.finalSpeed or handing over to TestSpeed over the
 * speed bar. CheckDir turns changes and repeats of the direction into makeAction calls, which
 * start an action only while main.Action is "none".
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class actionScript : MonoBehaviour {
    public bool OnTouch;
    private Vector2 mousePos;
    private Vector2 mouselastPos;
    private Vector2 mousePosDif;
    private Vector2 mousePosDif_abs;
    private int mouseDetectCount;
    private string mouseDirection;
    private string mouselastDirection;
    /// <summary>
    /// Set by TestSpeed when the pointer is left of the bar's zero point while stopped, which puts
    /// mainSpeed at -3; leaving the bar or releasing returns mainSpeed to 0.
    /// </summary>
    private bool backstepOn;
    /// <summary>
    /// Counts consecutive CheckDir calls that saw the same direction; the third repeat fires it
    /// again.
    /// </summary>
    private int Repit;
    public actionScript () {
        mouseDirection = String.Empty;
        mouselastDirection = String.Empty;
    }
    public virtual void Start () {
    }
    public virtual void Update () {
        if (!(main.menuOpen) && !(main.NoAction) && PlayerPrefs.GetInt("ControllsOptions") == 2) {
            if (Input.GetMouseButtonDown(0)) {
                OnTouch = true;
                // GetMouseButton is also true in this frame, so DetectMovment runs right after
                // this reset, takes the counter to 1 and records the drag's start point.
                mouselastDirection = String.Empty;
                mouseDirection = String.Empty;
                mouseDetectCount = 0;
            }
            if (Input.GetMouseButtonUp(0)) {
                OnTouch = false;
                main.PulSpeed = false;
                if (backstepOn) {
                    main.mainSpeed = 0;
                }
                backstepOn = false;
                // The last classified direction is fired on release, so a drag that ends before
                // CheckDir runs still acts.
                makeAction(mouseDirection);
            }
            if (Input.GetMouseButton(0)) {
                DetectMovment();
            }
        }
        else {
            // When swipe input is inactive, release only clears the button flag and lifts a
            // reverse speed back to 0.
            if (Input.GetMouseButtonUp(0)) {
                main.btnPulsed = false;
                if (main.mainSpeed < 0) {
                    main.mainSpeed = 0;
                }
            }
        }
    }
    public virtual void DetectMovment () {
        if (OnTouch) {
            mouseDetectCount++;
            // Input.mousePosition has its origin at the bottom-left, so the bar test uses the
            // edges main converts for that origin: x between sBarra_sw and sBarra_fw, y between
            // sBarra_fh and sBarra_sh.
            if (Input.mousePosition.x > main.sBarra_sw  &&  Input.mousePosition.y < main.sBarra_sh  &&  Input.mousePosition.x < main.sBarra_fw  &&  Input.mousePosition.y > main.sBarra_fh) {
                main.PulSpeed = true;
            }
            else {
                main.PulSpeed = false;
                if (backstepOn) {
                    main.mainSpeed = 0;
                    backstepOn = false;
                }
            }
            // Five-frame cycle: count 1 records the start point, count 4 compares directions, and
            // count 5 (0 modulo 5) measures the displacement since the start point.
            if (mouseDetectCount % 5 == 1) {
                mouselastPos = Input.mousePosition;
            }
            if (mouseDetectCount % 5 == 4) {
                CheckDir();
            }
            if (mouseDetectCount % 5 == 0) {
                mousePos = Input.mousePosition;
                mousePosDif.x = mousePos.x - mouselastPos.x;
                mousePosDif.y = mousePos.y - mouselastPos.y;
                mousePosDif_abs.x = Mathf.Abs(mousePosDif.x);
                mousePosDif_abs.y = Mathf.Abs(mousePosDif.y);
                // Manhattan distance in pixels against main.Sensibility; with Sensibility 20, dx
                // 25 and dy -5 give 30, a "right" swipe, while dx 10 and dy 8 give 18, which
                // clears the direction.
                float distance = mousePosDif_abs.x + mousePosDif_abs.y;
                if (distance > main.Sensibility) {
                    if (mousePosDif_abs.x > mousePosDif_abs.y) {
                        if (mousePosDif.x > 0) {
                            mouseDirection = "right";
                            // Each swipe moves the target one step within 0..8, and only while no
                            // ramp is pending; a_change then lets main.Update ramp mainSpeed
                            // toward it.
                            if (main.finalSpeed < 8 && !(main.a_change)) {
                                main.finalSpeed++;
                                main.a_change = true;
                            }
                        }
                        else {
                            mouseDirection = "left";
                            if (main.finalSpeed > 0 && !(main.a_change)) {
                                main.finalSpeed--;
                                main.a_change = true;
                            }
                        }
                        if (main.PulSpeed) {
                            TestSpeed();
                        }
                    }
                    else {
                        if (mousePosDif.y > 0) {
                            mouseDirection = "jump";
                        }
                        else {
                            mouseDirection = "crouch";
                        }
                    }
                }
                else {
                    mouseDirection = String.Empty;
                }
            }
        }
    }
    public virtual void CheckDir () {
        // A changed direction fires the previous one, the drag that just ended, except that crouch
        // right after jump fires "throw". An unchanged direction fires again on the third repeat:
        // held right fires at the third check and the count restarts.
        if (mouseDirection != mouselastDirection) {
            Repit = 0;
            if (mouseDirection == "crouch"  &&  mouselastDirection == "jump") {
                makeAction("throw");
                mouselastDirection = mouseDirection;
            }
            else {
                makeAction(mouselastDirection);
                mouselastDirection = mouseDirection;
            }
        }
        else {
            Repit++;
            if (Repit > 2) {
                Repit = 0;
                makeAction(mouselastDirection);
            }
            mouselastDirection = mouseDirection;
        }
    }
    public virtual void makeAction (object dir) {
        // Nothing starts while an action runs or input is blocked; the empty direction, always
        // assigned from String.Empty here, is skipped. Directions other than crouch, jump and
        // throw are stored without a sound.
        if (main.Action == "none"  &&  dir != (object) (String.Empty) && !(main.NoAction)) {
            main.ActionTimeStart = main.mainTimer;
            var actionName = dir as string;
            if (ReferenceEquals(null, actionName)) {
                main.Action = (string) (RuntimeServices.Coerce(dir, typeof(string)));
            }
            else {
                main.Action = actionName;
            }
            if (RuntimeServices.EqualityOperator(dir, "crouch")) {
                sound.PlaySound("crouch");
            }
            if (RuntimeServices.EqualityOperator(dir, "jump")) {
                sound.PlaySound("jump");
            }
            if (RuntimeServices.EqualityOperator(dir, "throw")) {
                sound.PlaySound("throw");
            }
        }
    }
    public virtual void TestSpeed () {
        // Offset is measured from sBarra_zero, 20% along the bar. At or left of it, a moving
        // player ramps to 0, while a stopped or reversing one goes straight to -3 with ramping
        // off, so main.Update leaves that speed alone.
        float offset = Input.mousePosition.x - main.sBarra_zero;
        if (offset <= 0) {
            if (main.mainSpeed > 0) {
                main.finalSpeed = 0;
                main.a_change = true;
            }
            else {
                backstepOn = true;
                main.NoForward = false;
                main.a_change = false;
                main.mainSpeed = -3;
            }
        }
        if (!(main.NoForward)) {
            // Each tenth of sBarraW is a band; with sBarraW 900, an offset of 250 lies between 180
            // and 270 and gives 3. An offset exactly on a band edge matches no band, so finalSpeed
            // is unchanged. Anything beyond 70% gives 8.
            if (offset > 0 && offset < main.sBarraW * 0.1f) {
                main.finalSpeed = 1;
            }
            if (offset > main.sBarraW * 0.1f  &&  offset < main.sBarraW * 0.2f) {
                main.finalSpeed = 2;
                main.a_change = true;
            }
            if (offset > main.sBarraW * 0.2f  &&  offset < main.sBarraW * 0.3f) {
                main.finalSpeed = 3;
                main.a_change = true;
            }
            if (offset > main.sBarraW * 0.3f  &&  offset < main.sBarraW * 0.4f) {
                main.finalSpeed = 4;
                main.a_change = true;
            }
            if (offset > main.sBarraW * 0.4f  &&  offset < main.sBarraW * 0.5f) {
                main.finalSpeed = 5;
                main.a_change = true;
            }
            if (offset > main.sBarraW * 0.5f  &&  offset < main.sBarraW * 0.6f) {
                main.finalSpeed = 6;
                main.a_change = true;
            }
            if (offset > main.sBarraW * 0.6f  &&  offset < main.sBarraW * 0.7f) {
                main.finalSpeed = 7;
                main.a_change = true;
            }
            if (offset > main.sBarraW * 0.7f) {
                main.finalSpeed = 8;
                main.a_change = true;
            }
        }
    }
}
