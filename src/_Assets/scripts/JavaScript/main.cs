/*
 * Holds the game's shared state as static fields that the other scripts read and write, and runs
 * the per-frame speed ramp. Start measures the screen and derives the speed bar's pixel rectangle.
 * It then finds the scene objects and calls ControlOptionsCheck, which lays out the controls for
 * ControllsOptions 0, 1 or 2. Input scripts set finalSpeed and a_change, and Update then moves
 * mainSpeed toward finalSpeed one step at a time. Damage, the return to a checkpoint and
 * DateZero's reset of many fields also live here.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class main : MonoBehaviour {
    [NonSerialized]
    public static int ScreenW;
    [NonSerialized]
    public static int ScreenH;
    /// <summary>
    /// Minimum drag length in pixels for a swipe; Start replaces this default with a value based on
    /// the screen width.
    /// </summary>
    [NonSerialized]
    public static int Sensibility = 5;
    [NonSerialized]
    public static float CamDiferencial;
    [NonSerialized]
    public static float CamInicialPositionX;
    [NonSerialized]
    public static bool menuOpen = true;
    [NonSerialized]
    public static float BtnSpacer;
    [NonSerialized]
    public static float QuitBtnPos;
    [NonSerialized]
    public static float TimerPos;
    [NonSerialized]
    public static string DeadComment = "Sleeper is Awake";
    [NonSerialized]
    public static bool NoAction;
    [NonSerialized]
    public static bool loadingScreen = true;
    [NonSerialized]
    public static bool soundeffects = true;
    [NonSerialized]
    public static bool soundMusic = true;
    [NonSerialized]
    public static bool DeadMessage;
    [NonSerialized]
    public static bool EndLevelMessage;
    [NonSerialized]
    public static bool StartLevelMessage;
    [NonSerialized]
    public static bool finalScreen;
    [NonSerialized]
    public static bool finalSkip;
    /// <summary>
    /// The running action's name; "none" lets a new one start.
    /// </summary>
    [NonSerialized]
    public static string Action = "none";
    [NonSerialized]
    public static bool grounded = true;
    [NonSerialized]
    public static bool doblegrounded = true;
    [NonSerialized]
    public static bool OnSit = true;
    [NonSerialized]
    public static float PlayerBestPosX;
    /// <summary>
    /// The current speed step read by the scroll scripts; it ramps toward finalSpeed while a_change
    /// or fastStop is set.
    /// </summary>
    [NonSerialized]
    public static int mainSpeed;
    [NonSerialized]
    public static int aFactor = 15;
    [NonSerialized]
    public static Vector2 StartPos;
    [NonSerialized]
    public static float ActionTimeStart;
    [NonSerialized]
    public static bool NoForward;
    [NonSerialized]
    public static bool NoBackward;
    [NonSerialized]
    public static bool btnPulsed;
    [NonSerialized]
    public static float realSpeed;
    [NonSerialized]
    public static int finalSpeed;
    /// <summary>
    /// Shortens the ramp interval to 3 frames until mainSpeed reaches 0.
    /// </summary>
    [NonSerialized]
    public static bool fastStop;
    [NonSerialized]
    public static int SpeedReduce;
    [NonSerialized]
    public static int Demage;
    public Transform prefab_btnControllers;
    [NonSerialized]
    public static Transform pf_btnControllers;
    public Transform prefab_SpeedBtn;
    [NonSerialized]
    public static Transform pf_SpeedBtn;
    [NonSerialized]
    public static GameObject pf_SpeedInd;
    [NonSerialized]
    public static int SpeedRecord;
    [NonSerialized]
    public static bool a_change;
    [NonSerialized]
    public static int aChangeCount;
    [NonSerialized]
    public static GameObject Pork;
    [NonSerialized]
    public static GameObject Level;
    [NonSerialized]
    public static GameObject Rider;
    [NonSerialized]
    public static GameObject Shadow;
    [NonSerialized]
    public static Camera CameraView;
    public Camera SelectCam;
    [NonSerialized]
    public static bool MoveCam;
    [NonSerialized]
    public static float PorkDiferenter = 2f;
    [NonSerialized]
    public static float camMovePoint;
    /// <summary>
    /// sBarraS_w and sBarraS_h are the bar's left and top edges measured from the top-left. The
    /// sBarra_ fields hold the same edges converted for Input.mousePosition, whose origin is the
    /// bottom-left.
    /// </summary>
    [NonSerialized]
    public static int sBarraH;
    [NonSerialized]
    public static int sBarraW;
    [NonSerialized]
    public static int sBarraS_w;
    [NonSerialized]
    public static int sBarraS_touch;
    [NonSerialized]
    public static int sBarraS_h;
    [NonSerialized]
    public static int sBarra_fw;
    [NonSerialized]
    public static int sBarra_fh;
    [NonSerialized]
    public static int sBarra_sw;
    [NonSerialized]
    public static int sBarra_sh;
    [NonSerialized]
    public static bool PulSpeed;
    /// <summary>
    /// Pixel x of the bar's zero-speed point, 20% of the bar width in from its left edge.
    /// </summary>
    [NonSerialized]
    public static int sBarra_zero;
    [NonSerialized]
    public static string finalTimer = "00:00";
    [NonSerialized]
    public static float CheckPointPosY;
    [NonSerialized]
    public static float CheckPointPosX;
    [NonSerialized]
    public static bool GotoCheck;
    public int Levelmovespeed;
    public Transform PrefPork;
    public Transform DemageShow;
    [NonSerialized]
    public static Transform DemagePrefab;
    [NonSerialized]
    public static float mainTimer;
    public main () {
        Levelmovespeed = 3;
    }
    public virtual void Start () {
        StartLevelMessage = true;
        loadingScreen = false;
        ScreenW = Screen.width;
        ScreenH = Screen.height;
        // On a 1000 by 600 screen this gives Sensibility 20, a bar 90 high and 900 wide with left
        // edge 50 and top 516, and zero at 230. The touch rectangle is then x 50 to 950 and y -6
        // to 84. Screens under 400 wide use 10% instead, so 320 gives 32.
        Sensibility = (int) (ScreenW * 0.02f);
        if (ScreenW < 400) {
            Sensibility = (int) (ScreenW * 0.1f);
        }
        sBarraH = (int) (ScreenH * 0.15f);
        sBarraW = sBarraH * 10;
        sBarraS_w = (int) (ScreenW * 0.5f - sBarraH * 5);
        sBarraS_h = (int) (ScreenH * 0.86f);
        sBarra_zero = (int) (sBarraS_w + sBarraW * 0.2f);
        sBarra_fw = sBarraS_w + sBarraW;
        sBarra_fh = ScreenH - (sBarraS_h + sBarraH);
        sBarra_sw = sBarraS_w;
        sBarra_sh = ScreenH - sBarraS_h;
        Pork = GameObject.Find("PORK");
        Level = GameObject.Find("LEVEL");
        Rider = GameObject.Find("RIDER");
        Shadow = GameObject.Find("shadow");
        CameraView = SelectCam;
        CamInicialPositionX = SelectCam.transform.position.x;
        DemagePrefab = DemageShow;
        pf_btnControllers = prefab_btnControllers;
        pf_SpeedBtn = prefab_SpeedBtn;
        // ControlOptionsCheck converts between pixels and world units with this size and uses
        // CameraView, so both must be set before it runs.
        CameraView.orthographicSize = 4.5f;
        GameObject.Find("bgHolder").transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        ControlOptionsCheck();
    }
    public virtual void Update () {
        if (a_change || fastStop) {
            ChangeSpeed();
            // Records how far mainSpeed still is from the target.
            SpeedReduce = mainSpeed - finalSpeed;
        }
        if (GotoCheck) {
            MoveToCheckPoint();
        }
    }
    /// <summary>
    /// With mainSpeed 2, finalSpeed 5 and aFactor 15, steps land on calls 15, 30 and 45; at 45 the
    /// counter resets and a_change clears. Whenever finalSpeed is not above mainSpeed, the step is
    /// a decrement.
    /// </summary>
    public virtual void ChangeSpeed () {
        aChangeCount++;
        int interval = aFactor;
        if (fastStop) {
            interval = 3;
            // fastStop clears once mainSpeed is already 0, but this call still uses the 3-frame
            // interval.
            if (mainSpeed == 0) {
                fastStop = false;
            }
        }
        if (aChangeCount % interval == 0) {
            if (finalSpeed > mainSpeed) {
                mainSpeed++;
            }
            else {
                mainSpeed--;
            }
            if (finalSpeed == mainSpeed) {
                aChangeCount = 0;
                a_change = false;
            }
        }
    }
    /// <summary>
    /// Update calls MoveToCheckPoint every frame until the player is spawned again.
    /// </summary>
    public static void BackToCheckPoint () {
        Destroy(Pork);
        Destroy(Rider);
        NoAction = true;
        GotoCheck = true;
    }
    public static void AddDemage (object val) {
        // val arrives boxed and is unboxed through the Boo runtime.
        int amount = RuntimeServices.UnboxInt32(val);
        sound.PlaySound("riderHit");
        DemBlast();
        Demage += amount;
        // The eighth point freezes time with timeScale 0, opens the menu with the death message
        // and switches the sound.
        if (Demage > 7) {
            DeadMessage = true;
            Time.timeScale = 0;
            menuOpen = true;
            sound.ChangeSound("slow");
        }
    }
    public static void DemBlast () {
        Instantiate(DemagePrefab, new Vector3(CameraView.transform.position.x, CameraView.transform.position.y, 0), Quaternion.identity);
    }
    public static void CamTest () {
        // With camera y 1 and PORK y -2, the distance is |1 - 0| = 1, which is over 0.3, so
        // MoveCam is set with target -2.
        float distance = Mathf.Abs(CameraView.transform.position.y - (Pork.transform.position.y + PorkDiferenter));
        if (Mathf.Abs(distance) > 0.3f) {
            MoveCam = true;
            camMovePoint = Pork.transform.position.y;
        }
    }
    public virtual void MoveToCheckPoint () {
        // At 8 damage or more the return to the checkpoint does not advance.
        if (Demage < 8) {
            float levelX = Level.transform.position.x;
            float gap = CheckPointPosX - levelX;
            float step = Time.deltaTime * Levelmovespeed;
            // While the gap exceeds one frame's plain step, the level moves gap * deltaTime *
            // Levelmovespeed, a share that shrinks as it closes; a gap of 10 with deltaTime 0.02
            // and speed 3 moves it 0.6. A smaller or negative gap snaps it onto the checkpoint.
            if (gap > step) {
                Vector3 levelPos = Level.transform.position;
                levelPos.x = Level.transform.position.x + gap * Time.deltaTime * Levelmovespeed;
                Level.transform.position = levelPos;
            }
            else {
                Vector3 levelPos = Level.transform.position;
                levelPos.x = CheckPointPosX;
                Level.transform.position = levelPos;
                // The player spawns 0.2 above the checkpoint's y; FindAgain then looks the objects
                // up by name again and zeroes the speeds before input is released.
                Instantiate(PrefPork, new Vector3(PlayerBestPosX, CheckPointPosY + 0.2f, 0), Quaternion.identity);
                FindAgain();
                GotoCheck = false;
                NoAction = false;
                NoForward = false;
            }
        }
    }
    public static void FindAgain () {
        Action = "none";
        Pork = GameObject.Find("PORK");
        Rider = GameObject.Find("RIDER");
        finalSpeed = 0;
        mainSpeed = 0;
    }
    /// <summary>
    /// Static fields keep their values across scene loads, so the listed ones are put back to their
    /// start values here.
    /// </summary>
    public static void DateZero () {
        menuOpen = true;
        NoAction = false;
        DeadMessage = false;
        DeadComment = "Sleeper is Awake";
        EndLevelMessage = false;
        StartLevelMessage = true;
        loadingScreen = true;
        mainSpeed = 0;
        Action = "none";
        grounded = true;
        OnSit = true;
        NoForward = false;
        aFactor = 15;
        realSpeed = 0;
        finalSpeed = 0;
        fastStop = false;
        SpeedReduce = 0;
        Demage = 0;
        SpeedRecord = 0;
        a_change = false;
        aChangeCount = 0;
        PulSpeed = false;
        GotoCheck = false;
    }
    public static void ControlOptionsCheck () {
        // Destroying any existing control objects first stops repeated calls from stacking copies.
        Destroy(GameObject.Find("btnControllers"));
        Destroy(GameObject.Find("SpeedBtn"));
        GameObject controllers = null;
        GameObject speedBtn = null;
        GameObject speedBox = GameObject.Find("speedBox");
        if (PlayerPrefs.GetInt("ControllsOptions") == 2) {
            QuitBtnPos = Screen.width - Screen.height * 0.1f;
            TimerPos = Screen.width * 0.8f;
            BtnSpacer = 0;
            // Mode 2: the bar is two world units tall and spans 80% of the width, starting 10% in.
            sBarraH = (int) (Screen.height / CameraView.orthographicSize);
            sBarraW = (int) (Screen.width * 0.8f);
            // The camera shows 2 * orthographicSize units over Screen.height pixels; at height 600
            // and size 4.5, an 800-pixel bar is 12 units wide.
            float barWorldWidth = sBarraW * 2 * CameraView.orthographicSize / Screen.height;
            sBarraS_w = (int) (ScreenW * 0.1f);
            sBarraS_h = ScreenH - sBarraH;
            sBarra_zero = (int) (sBarraS_w + sBarraW * 0.2f);
            // Scales speedBox so its collider width matches the bar, then places it against the
            // bottom of the view.
            float boxScale = barWorldWidth / speedBox.GetComponent<BoxCollider2D>().size.x;
            speedBox.transform.localScale = new Vector3(boxScale, boxScale, 1f);
            speedBox.transform.localPosition = new Vector3(0, (CameraView.orthographicSize - boxScale * 0.5f) * -1, 10f);
        }
        else {
            // Modes 0 and 1 create both control prefabs, parent them to the camera and place them
            // at its top and bottom edges.
            controllers = ((Transform) UnityEngine.Object.Instantiate(pf_btnControllers, new Vector3(CameraView.transform.position.x, CameraView.orthographicSize, 10f), Quaternion.identity)).gameObject;
            controllers.transform.name = "btnControllers";
            controllers.transform.parent = CameraView.transform;
            controllers.transform.localPosition = new Vector3(CameraView.transform.position.x, CameraView.orthographicSize, 10f);
            speedBtn = ((Transform) UnityEngine.Object.Instantiate(pf_SpeedBtn, new Vector3(CameraView.transform.position.x, CameraView.orthographicSize * -1, 10f), Quaternion.identity)).gameObject;
            speedBtn.transform.name = "SpeedBtn";
            speedBtn.transform.parent = CameraView.transform;
            speedBtn.transform.localPosition = new Vector3(CameraView.transform.position.x, CameraView.orthographicSize * -1, 10f);
            controllers.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
            float throwRadius = GameObject.Find("btn_throw").transform.GetComponent<CircleCollider2D>().radius;
            // throwSize converts the throw radius to pixels; BtnSpacer, QuitBtnPos and TimerPos
            // are pixel positions that differ by mode.
            float throwSize = throwRadius * (Screen.height / CameraView.orthographicSize);
            if (PlayerPrefs.GetInt("ControllsOptions") == 1) {
                Vector3 controllersPos = controllers.transform.localPosition;
                // Screen.width * orthographicSize / Screen.height is half the view width in world
                // units, so mode 1 puts the controllers at the left edge and the speed button at
                // the right. Mode 0 mirrors this.
                controllersPos.x = Screen.width * (CameraView.orthographicSize / Screen.height) * -1;
                controllers.transform.localPosition = controllersPos;
                Vector3 speedBtnPos = speedBtn.transform.localPosition;
                speedBtnPos.x = Screen.width * (CameraView.orthographicSize / Screen.height) - speedBtn.GetComponent<BoxCollider2D>().size.x * 0.5f;
                speedBtn.transform.localPosition = speedBtnPos;
                speedBox.transform.localPosition = new Vector3(throwRadius, CameraView.orthographicSize - 0.4f, 10f);
                speedBox.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                BtnSpacer = throwSize * 1.05f;
                QuitBtnPos = Screen.width - Screen.height * 0.1f;
                TimerPos = Screen.width * 0.8f;
            }
            if (PlayerPrefs.GetInt("ControllsOptions") == 0) {
                Vector3 controllersPos = controllers.transform.localPosition;
                controllersPos.x = Screen.width * (CameraView.orthographicSize / Screen.height) - throwRadius * 2.2f;
                controllers.transform.localPosition = controllersPos;
                Vector3 speedBtnPos = speedBtn.transform.localPosition;
                speedBtnPos.x = Screen.width * (CameraView.orthographicSize / Screen.height) * -1 + speedBtn.GetComponent<BoxCollider2D>().size.x * 0.5f;
                speedBtn.transform.localPosition = speedBtnPos;
                speedBox.transform.localPosition = new Vector3(throwRadius * -1, CameraView.orthographicSize - 0.4f, 10f);
                speedBox.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
                BtnSpacer = Screen.width - throwSize * 1.8f;
                QuitBtnPos = 0;
                TimerPos = Screen.width * 0.05f;
            }
        }
        // The touch edges are rebuilt from the current sBarraS values; in modes 0 and 1 those are
        // still Start's.
        sBarra_fw = sBarraS_w + sBarraW;
        sBarra_fh = ScreenH - (sBarraS_h + sBarraH);
        sBarra_sw = sBarraS_w;
        sBarra_sh = ScreenH - sBarraS_h;
    }
}
