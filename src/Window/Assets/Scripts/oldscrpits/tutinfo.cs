/*
 * Drives a tutorial hint: a pointer object (Palec) moves in a pattern chosen by AnimType, relative
 * to its start position, while the pulseAnimation on PulseImg shows or hides an image in time with
 * it. A trigger switches the hint with ActiveInfo and desActiveInfo, and Update runs one step per
 * frame unless main.menuOpen is set. animSpeedleft, animBackCount and waitTime hold the phase
 * state that the patterns share.
 */
using UnityEngine;

[System.Serializable]
public class tutinfo : MonoBehaviour
{
    public GameObject Palec;

    public Vector3 PalecPosition;

    public GameObject PulseImg;

    public bool AnimOn;

    public string AnimType;

    private bool animSpeedleft;

    private int animBackCount;

    private bool waitTime;

    public virtual void Start()
    {
        // Every movement limit below is an offset from this captured local position.
        PalecPosition = Palec.transform.localPosition;
        PulseImg.GetComponent<pulseAnimation>().Pulse();
    }

    public virtual void Update()
    {
        if (AnimOn && !( main.menuOpen )) TestAnim();
    }

    public virtual void TestAnim()
    {
        string animType = AnimType;
        if (animType == "speed")
            animSpeed();
        else if (animType == "back")
            animBack();
        else if (animType == "jump")
            animJump();
        else if (animType == "crouch")
            animCrouch();
        else if (animType == "throw")
            animThrow();
        else if (animType == "final")
            animEnd();
    }

    /// <summary>
    /// The "options" hint never animates; it only reacts to clicks in OnMouseUp.
    /// </summary>
    public virtual void ActiveInfo()
    {
        if (!( AnimType == "options" )) AnimOn = true;
    }

    /// <summary>
    /// The pointer snaps back to its start, but the phase fields keep their values for the next
    /// activation.
    /// </summary>
    public virtual void desActiveInfo()
    {
        AnimOn = false;
        PulseImg.GetComponent<pulseAnimation>().StopAll();
        Palec.transform.localPosition = PalecPosition;
    }

    /// <summary>
    /// Sweeps left and right 1.5 units around the start at 3 units per second and restarts the
    /// pulse at each turn.
    /// </summary>
    public virtual void animSpeed()
    {
        if (animSpeedleft)
        {
            Palec.transform.Translate(Vector2.right*Time.deltaTime*3);
            if (!(Palec.transform.localPosition.x <= PalecPosition.x + 1.5f))
            {
                animSpeedleft = false;
                PulseImg.GetComponent<pulseAnimation>().PulseOut();
                PulseImg.GetComponent<pulseAnimation>().Pulse();
            }
        }
        else
        {
            Palec.transform.Translate(-Vector2.right*Time.deltaTime*3);
            if (!(Palec.transform.localPosition.x >= PalecPosition.x - 1.5f))
            {
                animSpeedleft = true;
                PulseImg.GetComponent<pulseAnimation>().PulseOut();
                PulseImg.GetComponent<pulseAnimation>().Pulse();
            }
        }
    }

    /// <summary>
    /// Slides left at 2 units per second. Once it is past 1 unit it waits 101 frames, then jumps
    /// back to the start and pulses again.
    /// </summary>
    public virtual void animBack()
    {
        if (!( Palec.transform.localPosition.x >= PalecPosition.x - 1 ))
        {
            animBackCount++;
            if (animBackCount > 100)
            {
                PulseImg.GetComponent<pulseAnimation>().PulseOut();
                Palec.transform.localPosition = PalecPosition;
                animBackCount = 0;
                PulseImg.GetComponent<pulseAnimation>().Pulse();
            }
        }
        else
            Palec.transform.Translate(-Vector2.right*Time.deltaTime*2);
    }

    /// <summary>
    /// The flag starts false, so the first frame moves down and flips it at once. After that the
    /// pointer rises at 5 to 1.5 above the start, hiding the image, and drops back at 2, showing
    /// it.
    /// </summary>
    public virtual void animJump()
    {
        if (animSpeedleft)
        {
            Palec.transform.Translate(Vector2.up*Time.deltaTime*5);
            if (!(Palec.transform.localPosition.y <= PalecPosition.y + 1.5f))
            {
                animSpeedleft = false;
                PulseImg.GetComponent<pulseAnimation>().PulseOut();
            }
        }
        else
        {
            Palec.transform.Translate(-Vector2.up*Time.deltaTime*2);
            if (!(Palec.transform.localPosition.y >= PalecPosition.y))
            {
                animSpeedleft = true;
                PulseImg.GetComponent<pulseAnimation>().Pulse();
            }
        }
    }

    /// <summary>
    /// Mirrors animJump downward: the pointer drops at 4 to 2 units below the start and hides the
    /// image, then rises at 1 back to the start and shows it.
    /// </summary>
    public virtual void animCrouch()
    {
        if (animSpeedleft)
        {
            Palec.transform.Translate(Vector2.up*Time.deltaTime*1);
            if (!(Palec.transform.localPosition.y <= PalecPosition.y))
            {
                animSpeedleft = false;
                PulseImg.GetComponent<pulseAnimation>().Pulse();
            }
        }
        else
        {
            Palec.transform.Translate(-Vector2.up*Time.deltaTime*4);
            if (!(Palec.transform.localPosition.y >= PalecPosition.y - 2))
            {
                animSpeedleft = true;
                PulseImg.GetComponent<pulseAnimation>().PulseOut();
            }
        }
    }

    /// <summary>
    /// One throw goes up 1.6 units and back at 6 units per second, hides the image, waits 51
    /// frames, shows it, and repeats.
    /// </summary>
    public virtual void animThrow()
    {
        if (waitTime)
        {
            animBackCount++;
            if (animBackCount > 50)
            {
                waitTime = false;
                animBackCount = 0;
                PulseImg.GetComponent<pulseAnimation>().Pulse();
            }
        }
        else if (animSpeedleft)
        {
            Palec.transform.Translate(Vector2.up*Time.deltaTime*6);
            if (!(Palec.transform.localPosition.y <= PalecPosition.y + 1.6f)) animSpeedleft = false;
        }
        else
        {
            Palec.transform.Translate(-Vector2.up*Time.deltaTime*6);
            if (!(Palec.transform.localPosition.y >= PalecPosition.y))
            {
                animSpeedleft = true;
                PulseImg.GetComponent<pulseAnimation>().PulseOut();
                waitTime = true;
            }
        }
    }

    /// <summary>
    /// The pointer drifts down at 1 until animVarchange, called by tutgancho, sets the flag. It
    /// then rises at 2, and 51 frames after passing the start it resets the level state and loads
    /// the index scene.
    /// </summary>
    public virtual void animEnd()
    {
        PulseImg.GetComponent<pulseAnimation>().Pulse();
        main.NoAction = true;
        if (!animSpeedleft)
            Palec.transform.Translate(-Vector2.up*Time.deltaTime*1);
        else
            Palec.transform.Translate(Vector2.up*Time.deltaTime*2);
        if (!(Palec.transform.localPosition.y <= PalecPosition.y))
        {
            animBackCount++;
            if (animBackCount > 50)
            {
                main.EndLevelMessage = false;
                main.DateZero();
                Application.LoadLevel("index");
            }
        }
    }

    public virtual void animVarchange()
    {
        animSpeedleft = true;
    }

    /// <summary>
    /// Destroy takes effect after this frame, so the lines below still run and move the info_Speed
    /// object to a fixed height.
    /// </summary>
    public virtual void OnMouseUp()
    {
        if (AnimType == "options")
        {
            Destroy(gameObject);
            Vector3 infoPosition = GameObject.Find("info_Speed").transform.localPosition;
            infoPosition.y = 4.04f;
            GameObject.Find("info_Speed").transform.localPosition = infoPosition;
        }
    }
}
