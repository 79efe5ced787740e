/*
 * Draws the menu's immediate-mode GUI screens chosen by total.GuiScreen. These are a confirmation
 * that zeroes all saved level times, an options panel for control scheme, sound and music, and a
 * one-time notice for screens under 400 pixels high. The options screen and the notice sit over a
 * backdrop named fullBlack, created by OpenFullBlack. OpenFullBlack also sets
 * total.LevelwindowOpen so the map and menu buttons stop reacting. Closing either screen destroys
 * the backdrop and clears the flag. Sound and music state live in "ON"/"OFF" strings, mirrored in
 * PlayerPrefs and in main's flags.
 */
using UnityEngine;

[System.Serializable]
public class MenuCotrol : MonoBehaviour
{
        public GUISkin PorkourSkin;
        public Texture menu_bg;
        public Transform menu_full;
        /// <summary>
        /// True while the backdrop exists; Update checks it so the options screen creates one
        /// backdrop instead of one per frame.
        /// </summary>
        public bool MenuFullopen;
        public GameObject fullBg;
        public Texture closeBtn;
        public Vector2 bigLogoDimensions = new Vector2(482, 269);
        public Vector2 LogoDimensions = new Vector2(200, 112);
        /// <summary>
        /// These three images and the label colours below are rebuilt on every OnGUI pass: the
        /// selected scheme gets its y texture and white text, the other two get their n texture and
        /// translucent text.
        /// </summary>
        Texture BtnCoption1;
        Texture BtnCoption2;
        Texture BtnCoption3;
        string Color1;
        string Color2;
        string Color3;
        /// <summary>
        /// Label text and toggle state in one: "OFF" draws dimmed, and a click flips it along with
        /// PlayerPrefs and main's flags.
        /// </summary>
        string SoundStatus = "ON";
        string Soundcolor;
        string MusicStatus = "ON";
        string Musiccolor;
        public Texture yBtnCoption1;
        public Texture yBtnCoption2;
        public Texture yBtnCoption3;
        public Texture nBtnCoption1;
        public Texture nBtnCoption2;
        public Texture nBtnCoption3;
        public string LevelwindowTxt = string.Empty;
        public virtual void Start ()
        {
            // Same test as the notice in OnGUI; a flag of 0, which is also the PlayerPrefs default
            // when the key is unset, means the notice was never dismissed, so its backdrop is
            // created here.
            if (PlayerPrefs.GetInt("smallDeviceInfo") == 0 && Screen.height < 400)
            {
                OpenFullBlack();
            }
            // The toggles store 1 for off and 0 for on, so any positive value starts the label as
            // OFF.
            if (PlayerPrefs.GetInt("soundonoff") > 0)
            {
                SoundStatus = "OFF";
            }
            if (PlayerPrefs.GetInt("musiconoff") > 0)
            {
                MusicStatus = "OFF";
            }
        }
        
        public virtual void Update ()
        {
            // Runs once per opening: OpenFullBlack sets MenuFullopen, and the close button clears
            // it again.
            if (total.GuiScreen == "options" && !MenuFullopen)
            {
                OpenFullBlack();
            }
        }
        
        public virtual void OpenFullBlack ()
        {
            // The prefab field is a Transform, so the clone is cast back to reach its GameObject;
            // a scene object named Main Camera must exist.
            fullBg = ((Transform)Instantiate(menu_full,GameObject.Find("Main Camera").transform.position,Quaternion.identity)).gameObject;
            fullBg.transform.name = "fullBlack";
            Vector3 position = fullBg.transform.position;
            // Only z changes; x and y stay at the camera's.
            position.z = 10;
            fullBg.transform.position = position;
            // Scale follows the screen size, e.g. 800×480 pixels gives 40×24.
            fullBg.transform.localScale = new Vector3(Screen.width * 0.05f , Screen.height * 0.05f , 1);
            MenuFullopen = true;
            // While set, map dragging, level nodes and menu buttons ignore input.
            total.LevelwindowOpen = true;
        }
        
        public virtual void OnGUI ()
        {
            GUI.skin = PorkourSkin;
            if (total.GuiScreen == "newGame")
            {
                GUI.Box(new Rect(0,Screen.height * 0.15f,Screen.width,Screen.height * 0.7f),menu_bg);
                GUI.Box(new Rect(0,Screen.height * 0.2f,Screen.width,Screen.height * 0.6f),menu_bg);
                // Font size scales with width, e.g. 800 px wide gives size 24.
                GUI.Box(new Rect(0,Screen.height * 0.3f,Screen.width,Screen.height * 0.6f),"<size=" + (Screen.width * 0.03f) + "><color=white>YOU REALY WANT \n DELATE ALL SCORES \n YOU GET UNTIL NOW \n ???</color></size>");
                if (GUI.Button(new Rect(Screen.width * 0.25f,Screen.height * 0.57f,Screen.width * 0.3f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.04f) + ">YES</size>"))
                {
                    // Scores are zeroed before the scene load so the menu loaded next reads the
                    // cleared values.
                    ResetAllScore();
                    Application.LoadLevel("index");
                    total.GuiScreen = string.Empty;
                }
                if (GUI.Button(new Rect(Screen.width * 0.45f,Screen.height * 0.57f,Screen.width * 0.3f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.07f) + ">NO</size>"))
                {
                    // NO only clears the screen name; the newGame screen creates no backdrop, so
                    // there is nothing to destroy.
                    total.GuiScreen = string.Empty;
                }
            }
            if (total.GuiScreen == "options")
            {
                if (GUI.Button(new Rect(Screen.width * 0.9f,Screen.height * 0.01f,Screen.width * 0.1f,Screen.height * 0.1f),closeBtn))
                {
                    total.GuiScreen = string.Empty;
                    MenuFullopen = false;
                    total.LevelwindowOpen = false;
                    // fullBg was created by Update once options became the screen, so it exists
                    // here.
                    Destroy(fullBg.gameObject);
                }
                GUI.Box(new Rect(Screen.width * 0.2f,Screen.height * 0.2f,Screen.width * 0.6f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.04f) + ">CONTROLS PANEL:</size>");
                // Start from all unselected, then highlight exactly one of the three.
                Color1 = "#FFFFFF99";
                Color2 = "#FFFFFF99";
                Color3 = "#FFFFFF99";
                BtnCoption1 = nBtnCoption1;
                BtnCoption2 = nBtnCoption2;
                BtnCoption3 = nBtnCoption3;
                // Mapping: 1 is buttons on the left, 0 (also when unset) is buttons on the right,
                // and any other value, such as 2, is touch only.
                if (PlayerPrefs.GetInt("ControllsOptions") == 1)
                {
                    Color1 = "white";
                    BtnCoption1 = yBtnCoption1;
                }
                else if (PlayerPrefs.GetInt("ControllsOptions") == 0)
                {
                    Color3 = "white";
                    BtnCoption3 = yBtnCoption3;
                }
                else
                {
                    Color2 = "white";
                    BtnCoption2 = yBtnCoption2;
                }
                GUI.Box(new Rect(Screen.width * 0.1f,Screen.height * 0.6f,Screen.width * 0.25f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.03f) + "><color=" + Color1 + ">BOTTONS on LEFT</color></size>");
                GUI.Box(new Rect(Screen.width * 0.375f,Screen.height * 0.6f,Screen.width * 0.25f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.03f) + "><color=" + Color2 + ">only TOUCH</color></size>");
                GUI.Box(new Rect(Screen.width * 0.65f,Screen.height * 0.6f,Screen.width * 0.25f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.03f) + "><color=" + Color3 + ">BOTTONS on RIGHT</color></size>");
                if (GUI.Button(new Rect(Screen.width * 0.1f,Screen.height * 0.3f,Screen.width * 0.25f,Screen.height * 0.3f),BtnCoption1))
                {
                    sound.PlaySound("menu-chrump");
                    // The new value shows as highlighted on the next OnGUI pass, which re-reads
                    // PlayerPrefs.
                    PlayerPrefs.SetInt("ControllsOptions" , 1);
                }
                if (GUI.Button(new Rect(Screen.width * 0.375f,Screen.height * 0.3f,Screen.width * 0.25f,Screen.height * 0.3f),BtnCoption2))
                {
                    sound.PlaySound("menu-chrump");
                    PlayerPrefs.SetInt("ControllsOptions" , 2);
                }
                if (GUI.Button(new Rect(Screen.width * 0.65f,Screen.height * 0.3f,Screen.width * 0.25f,Screen.height * 0.3f),BtnCoption3))
                {
                    sound.PlaySound("menu-chrump");
                    PlayerPrefs.SetInt("ControllsOptions" , 0);
                }
                if (SoundStatus == "OFF")
                {
                    Soundcolor = "#FFFFFF99";
                }
                else
                {
                    Soundcolor = "white";
                }
                GUI.Box(new Rect(Screen.width * 0.1f,Screen.height * 0.8f,Screen.width * 0.3f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.04f) + "><color=" + Soundcolor + ">SOUNDS:</color></size>");
                GUI.Box(new Rect(Screen.width * 0.3f,Screen.height * 0.8f,Screen.width * 0.2f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.04f) + "><color=" + Soundcolor + ">" + SoundStatus + "</color></size>");
                // A label-less button laid over both sound boxes, from 0.1 to 0.5 of the width,
                // makes the whole row clickable.
                if (GUI.Button(new Rect(Screen.width * 0.1f,Screen.height * 0.8f,Screen.width * 0.4f,Screen.height * 0.1f),string.Empty))
                {
                    sound.PlaySound("menu-chrump");
                    // The toggle writes the same state three ways: PlayerPrefs for later runs,
                    // SoundStatus for the label, and main.soundeffects.
                    if (SoundStatus == "OFF")
                    {
                        PlayerPrefs.SetInt("soundonoff" , 0);
                        SoundStatus = "ON";
                        main.soundeffects = true;
                    }
                    else
                    {
                        PlayerPrefs.SetInt("soundonoff" , 1);
                        SoundStatus = "OFF";
                        main.soundeffects = false;
                    }
                }
                if (MusicStatus == "OFF")
                {
                    Musiccolor = "#FFFFFF99";
                }
                else
                {
                    Musiccolor = "white";
                }
                GUI.Box(new Rect(Screen.width * 0.6f,Screen.height * 0.8f,Screen.width * 0.3f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.04f) + "><color=" + Musiccolor + ">MUSIC:</color></size>");
                GUI.Box(new Rect(Screen.width * 0.8f,Screen.height * 0.8f,Screen.width * 0.2f,Screen.height * 0.1f),"<size=" + (Screen.width * 0.04f) + "><color=" + Musiccolor + ">" + MusicStatus + "</color></size>");
                // Same toggle for music on the right half of the row; here sound.musicOnOff is
                // also called after main.soundMusic changes.
                if (GUI.Button(new Rect(Screen.width * 0.6f,Screen.height * 0.8f,Screen.width * 0.4f,Screen.height * 0.1f),string.Empty))
                {
                    sound.PlaySound("menu-chrump");
                    if (MusicStatus == "OFF")
                    {
                        PlayerPrefs.SetInt("musiconoff" , 0);
                        MusicStatus = "ON";
                        main.soundMusic = true;
                        sound.musicOnOff();
                    }
                    else
                    {
                        PlayerPrefs.SetInt("musiconoff" , 1);
                        MusicStatus = "OFF";
                        main.soundMusic = false;
                        sound.musicOnOff();
                    }
                }
            }
            // Drawn last so it sits above any other screen; it keeps appearing, even on later
            // launches, until OK is pressed.
            if (PlayerPrefs.GetInt("smallDeviceInfo") == 0 && Screen.height < 400)
            {
                GUI.Box(new Rect(0,Screen.height * 0.2f,Screen.width,Screen.height * 0.7f),"<size=" + (Screen.width * 0.05f) + ">SCREEN DIMENCIONS of YOUR DEVICE \n MAY GIVE YOU A PROBLEM \n WITH TOUCH DETECTION \n <color=white>IF YOU HAVE PROBLEM WiTH ThAT, \n WE RECOMMEND YOU OPEN \"OPTIONS\"  \n AND CHANGE CONTROL SISTEM</color></size>");
                if (GUI.Button(new Rect(Screen.width * 0.3f,Screen.height * 0.7f,Screen.width * 0.4f,Screen.height * 0.2f),"<size=" + (Screen.width * 0.06f) + ">OK</size>"))
                {
                    // Storing 1 stops both Start and OnGUI from showing the notice again; the
                    // backdrop made in Start is removed here.
                    PlayerPrefs.SetInt("smallDeviceInfo" , 1);
                    MenuFullopen = false;
                    total.LevelwindowOpen = false;
                    Destroy(fullBg.gameObject);
                }
            }
        }
        
        public virtual void ResetAllScore ()
        {
            // Covers Level1Save to Level24Save; the lettered levels below use separate keys.
            for (int i = 1; i < 25; i++)
            {
                PlayerPrefs.SetInt("Level" + i + "Save" , 0);
            }
            PlayerPrefs.SetInt("Level1ASave" , 0);
            PlayerPrefs.SetInt("Level2ASave" , 0);
            PlayerPrefs.SetInt("Level3ASave" , 0);
            PlayerPrefs.SetInt("Level5ASave" , 0);
            PlayerPrefs.SetInt("Level7ASave" , 0);
            PlayerPrefs.SetInt("Level7BSave" , 0);
            PlayerPrefs.SetInt("Level5BSave" , 0);
        }
        
}
