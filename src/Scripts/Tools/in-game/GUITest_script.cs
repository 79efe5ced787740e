/*
 * Draws the in-level HUD, the touch controls and the pause, death, level-complete and level-start
 * screens with Unity's immediate-mode GUI. Update refreshes the speed indicator, the damage icon
 * and the level timer each frame from static state on main, and OnGUI reads further statics on
 * main (menuOpen, DeadMessage, EndLevelMessage, StartLevelMessage, finalSkip) to choose one screen
 * to draw. Settings for sound, music and control layout are kept in PlayerPrefs; OnGUI reads them,
 * and main.ControlOptionsCheck is called after the layout changes. The game is paused by setting
 * Time.timeScale to 0 together with main.menuOpen, and the PLAY and BACK to GAME buttons undo
 * both.
 */
using System;
using UnityEngine;

[Serializable]
public class GUITest_script : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key that holds this level's best time in whole seconds. A stored 0, which is
    /// also what an unset key returns, counts as no record yet.
    /// </summary>
    public string SaveName;

    public GUISkin PorkourSkin;

    /// <summary>
    /// The value "auto" makes the start screen show "LEVEL" followed by LevelNumber. Any other
    /// value is shown as the title itself.
    /// </summary>
    public string LevelFullName;

    /// <summary>
    /// Besides its use as a title, this number is saved under "lastPassLevel" when CONTINUE is
    /// pressed on the level-complete screen.
    /// </summary>
    public int LevelNumber;

    public Texture Circle;

    public Texture sBarraBox;

    public Texture menu_bg;

    public Texture QuitBtn;

    public Texture Retro_tex;

    /// <summary>
    /// ShowSpeed picks one of ind_speed1 to ind_speed8 for main.mainSpeed values from 1 to 8 and
    /// above.
    /// </summary>
    public Texture ind_speed1;

    public Texture ind_speed2;

    public Texture ind_speed3;

    public Texture ind_speed4;

    public Texture ind_speed5;

    public Texture ind_speed6;

    public Texture ind_speed7;

    public Texture ind_speed8;

    public Texture Speed_tex;

    /// <summary>
    /// ShowDemage picks one of these icons by main.Demage. Values 0 to 7 map to the matching icon,
    /// and every other value, including negatives, maps to demage_8.
    /// </summary>
    public Texture demage_0;

    public Texture demage_1;

    public Texture demage_2;

    public Texture demage_3;

    public Texture demage_4;

    public Texture demage_5;

    public Texture demage_6;

    public Texture demage_7;

    public Texture demage_8;

    /// <summary>
    /// Icon drawn at main.BtnSpacer in the HUD. Start sets it to demage_0, and Update then
    /// refreshes it every frame.
    /// </summary>
    public Texture ActualDemage;

    /// <summary>
    /// Prefab instantiated as a backdrop when OPTIONS is pressed. The instance is kept in fullBg
    /// until the close button destroys it.
    /// </summary>
    public Transform menu_full;

    private GameObject fullBg;

    public Texture closeBtn;

    /// <summary>
    /// While true, the options panel replaces the pause menu. Death, end-level and start-level
    /// screens still take priority over both.
    /// </summary>
    private bool menuOptions;

    /// <summary>
    /// Rich-text colour names for the three control-layout captions. They are reset to the dimmed
    /// value on every options pass before one is highlighted.
    /// </summary>
    private string Color1;

    private string Color2;

    private string Color3;

    /// <summary>
    /// Icons shown on the three layout buttons. Each pass copies the y* texture for the selected
    /// layout and the n* texture for the others.
    /// </summary>
    private Texture BtnCoption1;

    private Texture BtnCoption2;

    private Texture BtnCoption3;

    public Texture yBtnCoption1;

    public Texture yBtnCoption2;

    public Texture yBtnCoption3;

    public Texture nBtnCoption1;

    public Texture nBtnCoption2;

    public Texture nBtnCoption3;

    /// <summary>
    /// Holds "ON" or "OFF". It is shown as text and also compared as state, and it mirrors the
    /// PlayerPrefs key "soundonoff", where any value above 0 means off.
    /// </summary>
    private string SoundStatus = "ON";

    private string Soundcolor;

    private string MusicStatus = "ON";

    private string Musiccolor;

    /// <summary>
    /// fontSize is a fraction of Screen.width used in rich-text size tags. fontMove is an extra
    /// fraction that widens and shifts buttons on small screens.
    /// </summary>
    public float fontSize;

    public float fontMove;

    /// <summary>
    /// Elapsed level time in seconds. TimerOn accumulates it, and it is compared against and saved
    /// as the best time.
    /// </summary>
    public float timer;

    /// <summary>
    /// Reads the saved audio switches and picks text scaling from the screen height. This must run
    /// before OnGUI uses fontSize and fontMove.
    /// </summary>
    public virtual void Start()
    {
        ActualDemage = demage_0;

        // An unset key returns 0, so a fresh install starts with sound and music ON.
        if (PlayerPrefs.GetInt("soundonoff") > 0) {
            SoundStatus = "OFF";
        }

        if (PlayerPrefs.GetInt("musiconoff") > 0) {
            MusicStatus = "OFF";
        }

        // Screens under 400 px tall get larger text and wider buttons. For example, on an 800×360
        // screen a label gets size 800×0.06 = 48 instead of 32.
        if (Screen.height < 400) {
            fontSize = 0.06f;
            fontMove = 0.06f;
        } else {
            fontSize = 0.04f;
            fontMove = 0;
        }
    }

    /// <summary>
    /// ShowSpeed and ShowDemage set the textures that OnGUI draws. TimerOn writes the
    /// main.finalTimer string that the HUD and the end screen display.
    /// </summary>
    public virtual void Update()
    {
        ShowSpeed();
        ShowDemage();
        TimerOn();
    }

    public virtual void OnGUI()
    {
        // The skin is assigned at the start of every GUI pass so all controls below are styled by
        // it.
        GUI.skin = PorkourSkin;

        // When the menu is open, exactly one view is drawn, checked in this order: death, level
        // complete, level start, pause menu, options panel.
        if (main.menuOpen) {
            // BACKGROUND MENU :--
            GUI.Box(new Rect(0, Screen.height * 0.2f, Screen.width, Screen.height * 0.6f), menu_bg);

            //Death MESSAGE
            if (main.DeadMessage) {
                // Text sizes are fractions of the screen width placed in size tags, so the text
                // scales with resolution. On a 1000 px wide screen "GAME OVER" gets size 80.
                GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.3f, Screen.width * 0.6f, Screen.height * 0.15f),
                "<size="+(Screen.width * 0.08f)+">GAME <color=maroon>OVER</color></size>");
                GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.43f, Screen.width * 0.6f, Screen.height * 0.1f),
                "<size="+(Screen.width * 0.04f)+">"+main.DeadComment+"</size>");

                // With fontMove 0 this button spans 15% to 50% of the width, and the BACK TO MENU
                // button starts at 50%.
                if (GUI.Button(new Rect(Screen.width * (0.15f-(fontMove*2)), Screen.height * 0.57f, Screen.width * (0.35f+(fontMove*3)), Screen.height * (0.1f+(fontMove*3))),
                "<size="+(Screen.width * fontSize)+">RESTART LEVEL</size>")) {
                    // main.DateZero is called before every Application.LoadLevel in this class.
                    main.DateZero ();
                    // Reloads the current scene by its name.
                    Application.LoadLevel (Application.loadedLevelName);
                }
                if (GUI.Button(new Rect(Screen.width * 0.5f, Screen.height * 0.57f, Screen.width * (0.35f+(fontMove*3)), Screen.height * (0.1f+(fontMove*3))),
                "<size="+(Screen.width * fontSize)+">BACK TO MENU</size>")) {
                    main.DateZero ();
                    // Clears the death flag and raises loadingScreen before the menu scene "index"
                    // is loaded.
                    main.DeadMessage = false;
                    main.loadingScreen = true;
                    Application.LoadLevel ("index");
                }

                //END LEVEL MESSAGE
            } else if (main.EndLevelMessage) {
                GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.8f, Screen.height * 0.1f),
                "<size="+(Screen.width * 0.04f)+">LEVEL</size>");
                GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.4f, Screen.width * 0.8f, Screen.height * 0.2f),
                "<size="+(Screen.width * 0.08f)+"><color=white>COMPLETE</color></size>");

                // A stored 0 means there is no record yet. Otherwise this run is a record when the
                // stored seconds exceed timer; for example, stored 95 and timer 88.4 shows the
                // best-time label.
                if (PlayerPrefs.GetInt(SaveName) == 0 || PlayerPrefs.GetInt(SaveName) > timer) {
                    GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.52f, Screen.width * 0.8f, Screen.height * 0.2f),
                    "<color=#FF8400FF><size="+(Screen.width * 0.03f)+ ">"+main.finalTimer+"</size>\n<size="+(Screen.width * 0.02f)+">THE BEST TIME RECORD</size></color>");
                } else {
                    GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.51f, Screen.width * 0.8f, Screen.height * 0.2f),
                    "<size="+(Screen.width * 0.03f)+"><color=#FF8400FF>"+main.finalTimer+"</color></size>");
                }

                // CONTINUE saves progress and any new best time, then loads "index".
                if (GUI.Button(new Rect(Screen.width * 0.4f, Screen.height * 0.57f, Screen.width * 0.3f, Screen.height * 0.2f),
                "<size="+(Screen.width * fontSize)+">CONTINUE</size>")) {
                    sound.PlaySound ("menu-chrump");
                    main.DateZero ();

                    PlayerPrefs.SetInt ("lastPassLevel", LevelNumber);

                    Debug.Log (PlayerPrefs.GetInt (SaveName)+": "+timer);

                    // The same record test runs again before saving. The (int) cast truncates, so
                    // a time of 88.9 s is stored as 88.
                    if (PlayerPrefs.GetInt (SaveName) == 0 || PlayerPrefs.GetInt (SaveName) > timer)
                        PlayerPrefs.SetInt (SaveName, (int)timer);

                    main.EndLevelMessage = false;
                    Application.LoadLevel ("index");
                }

                //START LEVEL MESSAGE:
            } else if (main.StartLevelMessage) {
                // While main.loadingScreen is true, only the loading caption is drawn and the PLAY
                // button stays hidden.
                if (main.loadingScreen) {
                    GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.4f, Screen.width * 0.4f, Screen.height * 0.2f), "<size="+(Screen.width * 0.08f)+">LoooAding</size>");
                } else {
                    if (LevelFullName == "auto") {
                        GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.8f, Screen.height * 0.2f), "<size="+(Screen.width * 0.04f)+">LEVEL</size> <size="+(Screen.width * 0.08f)+"><color=white>" + LevelNumber +"</color></size>");
                    } else {
                        GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.3f, Screen.width * 0.8f, Screen.height * 0.2f), "<size="+(Screen.width * 0.08f)+"><color=white>" + LevelFullName +"</color></size>");
                    }

                    // PLAY closes the menu, clears the start flag and restores Time.timeScale to
                    // 1, which lets the timer and the physics run.
                    if (GUI.Button(new Rect(Screen.width * 0.3f, Screen.height * 0.5f, Screen.width * 0.4f, Screen.height * 0.2f),
                    "<size="+(Screen.width * 0.08f)+">PLAY</size>")) {
                        main.menuOpen = false;
                        main.StartLevelMessage= false;
                        Time.timeScale = 1;
                        sound.PlaySound ("menu-chrump");
                    }

                }

                //else (OTHERS MESSAGES):
            } else if (!menuOptions) {
                // Pause menu with four stacked buttons. Each position and size adds fontMove, so
                // on small screens the first button starts at 26% of the height instead of 32%.
                if (GUI.Button(new Rect (Screen.width * (0.3f-fontMove), Screen.height * (0.32f-fontMove), Screen.width * (0.4f+(fontMove*2)), Screen.height * (0.1f+fontMove)),
                    "<size="+(Screen.width * fontSize)+">BACK to GAME</size>")) {
                    main.menuOpen=false;
                    Time.timeScale=1;
                }

                // timeScale is reset here so the scene that gets loaded does not start paused.
                if (GUI.Button(new Rect (Screen.width * (0.3f-fontMove), Screen.height * 0.4f, Screen.width * (0.4f+(fontMove*2)), Screen.height * (0.1f+fontMove)),
                "<size="+(Screen.width * fontSize)+">BACK to MENU</size>")) {
                    main.DateZero ();
                    Application.LoadLevel ("index");
                    Time.timeScale=1;
                }

                if (GUI.Button(new Rect (Screen.width * (0.3f-fontMove), Screen.height * (0.48f+fontMove), Screen.width * (0.4f+(fontMove*2)), Screen.height * (0.1f+fontMove)),
                "<size="+(Screen.width * fontSize)+">OPTIONS</size>")) {
                    menuOptions = true;
                    sound.PlaySound ("menu-chrump");

                    // Spawns the backdrop at the position of the object named "Main Camera", which
                    // must exist. The backdrop is then pushed to z = 10 and scaled by 0.05 per
                    // pixel, giving 64×36 on a 1280×720 screen.
                    fullBg = ((Transform) (UnityEngine.Object.Instantiate(menu_full, GameObject.Find("Main Camera").transform.position, Quaternion.identity))).gameObject;

                    fullBg.transform.name = "fullBlack";
                    Vector3 fullBgPosition = fullBg.transform.position;
                    fullBgPosition.z = 10;
                    fullBg.transform.position = fullBgPosition;
                    fullBg.transform.localScale = new Vector3 (Screen.width*0.05f, Screen.height*0.05f, 1);
                }

                if (GUI.Button(new Rect (Screen.width * (0.3f-fontMove), Screen.height * (0.57f+(fontMove*2)), Screen.width * (0.4f+(fontMove*2)), Screen.height * (0.1f+fontMove)),
                "<size="+(Screen.width * fontSize)+">QUIT GAME</size>")) {
                    Application.Quit ();
                    sound.PlaySound ("menu-chrump");
                }
            } else {
                // fullBg is assigned only when OPTIONS is pressed, which is the only way this
                // panel opens.
                if (GUI.Button(new Rect(Screen.width * 0.9f, Screen.height * 0.01f, Screen.width * 0.1f, Screen.height * 0.1f),
                    closeBtn)) {
                    menuOptions = false;
                    UnityEngine.Object.Destroy(fullBg.gameObject);
                }

                GUI.Box(new Rect(Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.6f, Screen.height * 0.1f),
                    "<size="+(Screen.width * 0.04f)+">CONTROLS PANEL:</size>");
                //ControlsButtons control's buttons
                Color1 = "#FFFFFF99";
                // All captions and icons start dimmed, then the stored ControllsOptions value
                // highlights one. A value of 1 selects buttons on the left, 0 (also the unset
                // default) selects buttons on the right, and any other value selects touch only.
                Color2 = "#FFFFFF99";
                Color3 = "#FFFFFF99";

                BtnCoption1 = nBtnCoption1;
                BtnCoption2 = nBtnCoption2;
                BtnCoption3 = nBtnCoption3;

                if (PlayerPrefs.GetInt ("ControllsOptions") == 1) {
                    Color1 = "white";
                    BtnCoption1 = yBtnCoption1;
                } else if (PlayerPrefs.GetInt ("ControllsOptions") == 0) {
                    Color3 = "white";
                    BtnCoption3 = yBtnCoption3;
                } else {
                    Color2 = "white";
                    BtnCoption2 = yBtnCoption2;
                }

                GUI.Box(new Rect(Screen.width * 0.1f, Screen.height * 0.5f, Screen.width * 0.275f, Screen.height * (0.2f+(fontMove*2))),
                    "<size="+(Screen.width * 0.035f)+"><color="+Color1+">BOTTONS on LEFT</color> \n(recOmmended for\n Small DeviceS)</size>");
                GUI.Box(new Rect(Screen.width * 0.375f, Screen.height * 0.5f, Screen.width * 0.275f, Screen.height * (0.2f+(fontMove*2))),
                    "<size="+(Screen.width * 0.035f)+"><color="+Color2+">only TOUCH</color></size>");
                GUI.Box(new Rect(Screen.width * 0.65f, Screen.height * 0.5f, Screen.width *0.275f, Screen.height * (0.2f+(fontMove*2))),
                    "<size="+(Screen.width * 0.035f)+"><color="+Color3+">BOTTONS on RIGHT</color> \n(recOmmended for\n Small DeviceS)</size>");


                // Each layout button writes its code and calls main.ControlOptionsCheck. The
                // highlight follows on the next pass because it is read back from PlayerPrefs.
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.2f, Screen.width * 0.25f, Screen.height * 0.3f),BtnCoption1)) {
                    PlayerPrefs.SetInt ("ControllsOptions",1);
                    main.ControlOptionsCheck ();
                }

                if (GUI.Button(new Rect(Screen.width * 0.375f, Screen.height * 0.2f, Screen.width * 0.25f, Screen.height * 0.3f),BtnCoption2)) {
                    PlayerPrefs.SetInt ("ControllsOptions",2);
                    main.ControlOptionsCheck ();
                }

                if (GUI.Button(new Rect (Screen.width * 0.65f, Screen.height * 0.2f, Screen.width * 0.25f, Screen.height * 0.3f), BtnCoption3)) {
                    PlayerPrefs.SetInt ("ControllsOptions",0);
                    main.ControlOptionsCheck ();
                }

                //CONTROL'S EFFECTS: sound and music...

                if (SoundStatus == "OFF")
                    Soundcolor = "#FFFFFF99";
                else
                    Soundcolor = "white";

                GUI.Box(new Rect(Screen.width * (0.1f-fontMove), Screen.height * 0.8f, Screen.width * (0.3f+fontMove), Screen.height * (0.1f+fontMove)),
                    "<size="+(Screen.width * fontSize)+"><color="+Soundcolor+">SOUNDS:</color></size>");
                GUI.Box(new Rect(Screen.width * 0.3f, Screen.height * 0.8f, Screen.width * (0.2f+fontMove), Screen.height * (0.1f+fontMove)),
                    "<size="+(Screen.width * fontSize)+"><color="+Soundcolor+">"+SoundStatus+"</color></size>");

                // An empty button laid over the SOUNDS label and its status makes the whole row
                // clickable. A click flips SoundStatus, the saved key and main.soundeffects
                // together.
                if (GUI.Button(new Rect(Screen.width * 0.1f, Screen.height * 0.8f, Screen.width * 0.4f, Screen.height * (0.1f+fontMove)), string.Empty)) {
                    sound.PlaySound ("menu-chrump");
                    if (SoundStatus == "OFF") {
                        PlayerPrefs.SetInt ("soundonoff",0);
                        SoundStatus = "ON";
                        main.soundeffects = true;
                    } else {
                        PlayerPrefs.SetInt ("soundonoff",1);
                        SoundStatus = "OFF";
                        main.soundeffects = false;
                    }
                }

                if (MusicStatus == "OFF")
                    Musiccolor = "#FFFFFF99";
                else
                    Musiccolor = "white";

                GUI.Box(new Rect(Screen.width * (0.6f-fontMove), Screen.height * 0.8f, Screen.width * (0.3f+fontMove), Screen.height * (0.1f+fontMove)),
                    "<size="+(Screen.width * fontSize)+"><color="+Musiccolor+">MUSIC:</color></size>");
                GUI.Box(new Rect(Screen.width * (0.8f-fontMove), Screen.height * 0.8f, Screen.width * (0.2f+fontMove), Screen.height * (0.1f+fontMove)),
                    "<size="+(Screen.width * fontSize)+"><color="+Musiccolor+">"+MusicStatus+"</color></size>");

                // Works like the sound toggle. sound.musicOnOff is called only after
                // main.soundMusic holds its new value.
                if (GUI.Button(new Rect(Screen.width * (0.6f-fontMove), Screen.height * 0.8f, Screen.width * (0.4f+(fontMove*2)), Screen.height * (0.1f+fontMove)), string.Empty)) {
                    sound.PlaySound ("menu-chrump");
                    if (MusicStatus == "OFF") {
                        PlayerPrefs.SetInt ("musiconoff",0);
                        MusicStatus = "ON";
                        main.soundMusic = true;
                        sound.musicOnOff ();
                    } else {
                        PlayerPrefs.SetInt ("musiconoff",1);
                        MusicStatus = "OFF";
                        main.soundMusic = false;
                        sound.musicOnOff ();
                    }
                }
            }
        } else {
            //MESSAGES:
            if (main.finalSkip) {
                // While main.finalSkip is set, the HUD is replaced by a single SKIP button that
                // loads the "ads" scene.
                if (GUI.Button (new Rect (Screen.width * 0.8f, Screen.height * 0.8f, Screen.width * 0.2f, Screen.height * 0.2f), 
                    "<size=" + (Screen.width * 0.06f) + ">SKIP</size>")) {
                    main.DateZero ();
                    Application.LoadLevel ("ads");
                    Time.timeScale = 1;
                    sound.PlaySound ("menu-chrump");
                }
            } else {
                //Controll's buttons...
                if (PlayerPrefs.GetInt ("ControllsOptions") == 1) {
                    // Layout 1: crouch, jump and throw are stacked on the left edge. Sizes use the
                    // screen height so the buttons stay square. RepeatButton returns true on every
                    // GUI pass while it is held, so the action is sent repeatedly.
                    if (GUI.RepeatButton (new Rect (0, Screen.height * 0.66f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty)) {
                        GameObject.Find ("GameController").GetComponent<actionScript>().makeAction ("crouch");
                    }
                
                    //jumping
                    if (GUI.RepeatButton (new Rect (0, Screen.height * 0.345f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty)) {
                        GameObject.Find ("GameController").GetComponent<actionScript>().makeAction ("jump");
                    }
                
                    if (GUI.RepeatButton (new Rect (0, Screen.height * 0.03f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty)) {
                        GameObject.Find ("GameController").GetComponent<actionScript>().makeAction ("throw");
                    }
                
                    // In layout 1 the two speed buttons sit at the bottom right: back first, then
                    // forward, each sized from the screen height.
                    if (GUI.RepeatButton (new Rect (Screen.width - Screen.height * 0.5f, Screen.height * 0.68f, Screen.height * 0.25f, Screen.height * 0.3f), string.Empty)) {
                        backMoveSpeedBtn ();
                    }
                
                    if (GUI.RepeatButton (new Rect (Screen.width - Screen.height * 0.25f, Screen.height * 0.68f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty)) {
                        frontMoveSpeedBtn ();
                    }
                }

                // Layout 0 mirrors layout 1: actions go on the right edge and speed buttons on the
                // bottom left. Any other layout value draws none of these buttons.
                if (PlayerPrefs.GetInt("ControllsOptions") == 0) {
                    if (GUI.RepeatButton (new Rect (Screen.width - Screen.height * 0.3f, Screen.height * 0.66f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty)) {
                        GameObject.Find ("GameController").GetComponent<actionScript>().makeAction ("crouch");
                    }
                
                    //jumping
                    if (GUI.RepeatButton (new Rect (Screen.width - Screen.height * 0.3f, Screen.height * 0.345f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty)) {
                        GameObject.Find ("GameController").GetComponent<actionScript>().makeAction ("jump");
                    }
                
                    if (GUI.RepeatButton (new Rect (Screen.width - Screen.height * 0.3f, Screen.height * 0.03f, Screen.height * 0.3f, Screen.height * 0.3f), string.Empty)) {
                        GameObject.Find ("GameController").GetComponent<actionScript>().makeAction ("throw");
                    }

                    if (GUI.RepeatButton (new Rect (0, Screen.height * 0.68f, Screen.height * 0.25f, Screen.height * 0.3f), string.Empty)) {
                        backMoveSpeedBtn ();
                    }
                
                    if (GUI.RepeatButton (new Rect (Screen.height * 0.25f, Screen.height * 0.68f, Screen.height * 0.25f, Screen.height * 0.3f), string.Empty)) {
                        frontMoveSpeedBtn ();
                    }


                }
                //seleccion menu button
                if (GUI.Button (new Rect (main.QuitBtnPos, 0, Screen.height * 0.1f, Screen.height * 0.1f), QuitBtn)) {
                    // Pausing freezes scaled time, which also stops the timer, and opens the pause
                    // menu.
                    Time.timeScale = 0;
                    main.menuOpen = true;
                }
                
                // The current damage icon, chosen by ShowDemage during Update.
                GUI.Box (new Rect (main.BtnSpacer, 0, Screen.height * 0.2f, Screen.height * 0.2f), ActualDemage);
                
                //---Level Timer
                GUI.Box (new Rect (main.TimerPos, Screen.height * 0.01f, Screen.width * 0.15f, Screen.height * 0.1f), 
                    "<size=" + (Screen.width * 0.041f) + "><color=white>" + main.finalTimer + "</color></size>");
                // The same time string is drawn twice in one rect, white at size 0.041 and then
                // black at 0.040 on top, so the white shows as a rim around the black text.
                GUI.Box (new Rect (main.TimerPos, Screen.height * 0.01f, Screen.width * 0.15f, Screen.height * 0.1f), 
                    "<size=" + (Screen.width * 0.040f) + "><color=black>" + main.finalTimer + "</color></size>");
            }
        }
    }

    /// <summary>
    /// Raises the target speed by one only when the game is not paused, actions are allowed, no
    /// change is pending (finalSpeed equals mainSpeed) and the speed is below 8. For example, 3/3
    /// becomes finalSpeed 4. Further calls while the button is held do nothing while finalSpeed and
    /// mainSpeed differ.
    /// </summary>
    public virtual void frontMoveSpeedBtn()
    {
        if (!main.menuOpen && !main.NoAction && main.finalSpeed == main.mainSpeed && main.finalSpeed < 8) {
            main.NoBackward = false;

            main.finalSpeed = main.finalSpeed + 1;
            main.a_change = true;
        }
    }

    /// <summary>
    /// Slows down first, then reverses. With mainSpeed and finalSpeed both 1, finalSpeed drops to
    /// 0, which sets btnPulsed and zeroes mainSpeed; the reverse branch below is skipped while
    /// btnPulsed stays set. With mainSpeed 2, one call only sets finalSpeed to 1.
    /// </summary>
    public virtual void backMoveSpeedBtn()
    {
        if (!main.menuOpen && !main.NoAction && !main.btnPulsed && main.mainSpeed > 0) {
            if (main.finalSpeed == main.mainSpeed) {
                main.finalSpeed = main.finalSpeed - 1;
                main.a_change = true;
            }
            if (main.finalSpeed == 0) {
                main.btnPulsed = true;
                main.mainSpeed = 0;
            }
        }

        // When stopped (mainSpeed 0 or lower), backward is allowed and btnPulsed is clear, the
        // player moves backwards at mainSpeed -3 with finalSpeed 0. Unlike the first block, this
        // check does not test menuOpen.
        if (!main.NoBackward && !main.btnPulsed) {
            if (main.mainSpeed == 0 || main.mainSpeed < 0) {
                main.NoForward = false;
                main.a_change = false;
                main.mainSpeed = -3;
                main.finalSpeed = 0;
            }
        }
    }

    /// <summary>
    /// The ifs run in sequence, so the last one that matches wins. For example, mainSpeed 5 passes
    /// the &gt;0 through &gt;4 checks and ends on ind_speed5 and Speed_v5. Values of 8 and above
    /// show the eighth indicator, and at 0 Speed_tex keeps its previous texture.
    /// </summary>
    public virtual void ShowSpeed()
    {
        if (main.mainSpeed < 0) {
            Speed_tex = Retro_tex;
            SpeedSprite.Speed_img = SpeedSprite.Speed_back;
        }
        if (main.mainSpeed == 0)
            SpeedSprite.Speed_img = SpeedSprite.Speed_v0;
        if (main.mainSpeed > 0) {
            Speed_tex = ind_speed1;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v1;
        }
        if (main.mainSpeed > 1) {
            Speed_tex = ind_speed2;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v2;
        }
        if (main.mainSpeed > 2) {
            Speed_tex = ind_speed3;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v3;
        }
        if (main.mainSpeed > 3) {
            Speed_tex = ind_speed4;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v4;
        }
        if (main.mainSpeed > 4) {
            Speed_tex = ind_speed5;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v5;
        }
        if (main.mainSpeed > 5) {
            Speed_tex = ind_speed6;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v6;
        }
        if (main.mainSpeed > 6) {
            Speed_tex = ind_speed7;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v7;
        }
        if (main.mainSpeed > 7) {
            Speed_tex = ind_speed8;
            SpeedSprite.Speed_img = SpeedSprite.Speed_v8;
        }
      
        // The chosen sprite is pushed to the SpriteRenderer on main.pf_SpeedInd every frame.
        main.pf_SpeedInd.GetComponent<SpriteRenderer>().sprite = SpeedSprite.Speed_img;
    }

    public virtual void ShowDemage()
    {
        // Maps the damage count to an icon. 0 to 7 use their own icons, and any other value,
        // including 8 or more, uses demage_8.
        int damage = main.Demage;
        if (damage == 1)
            ActualDemage = demage_1;
        else if (damage == 2)
            ActualDemage = demage_2;
        else if (damage == 3)
            ActualDemage = demage_3;
        else if (damage == 4)
            ActualDemage = demage_4;
        else if (damage == 5)
            ActualDemage = demage_5;
        else if (damage == 6)
            ActualDemage = demage_6;
        else if (damage == 7)
            ActualDemage = demage_7;
        else if (damage == 0)
            ActualDemage = demage_0;
        else
            ActualDemage = demage_8;
    }

    /// <summary>
    /// Adds deltaTime only while main.NoAction is false. Because deltaTime is scaled, timeScale 0
    /// also stops the count.
    /// </summary>
    public virtual void TimerOn()
    {
        if (!main.NoAction) {
            timer = timer + Time.deltaTime;

            main.mainTimer = timer;

            // Formats the time as mm:ss. For example, 125.7 s gives "02" and "05", so "02:05".
            // From 100 minutes on, the minutes field shows three digits.
            string minutes = Mathf.Floor(timer / 60).ToString("00");
            string seconds = Mathf.Floor(timer % 60).ToString("00");

            main.finalTimer = minutes + ":" + seconds;
        }
    }


    /// <summary>
    /// Sets the same "ON" defaults as the field initializers.
    /// </summary>
    public GUITest_script()
    {
        SoundStatus = "ON";
        MusicStatus = "ON";
    }
}
