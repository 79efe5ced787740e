[System.Serializable]
public class MenuCotrol : UnityEngine.MonoBehaviour
{
        public UnityEngine.GUISkin PorkourSkin;
        public UnityEngine.Texture menu_bg;
        public UnityEngine.Transform menu_full;
        public bool MenuFullopen;
        public UnityEngine.GameObject fullBg;
        public UnityEngine.Texture closeBtn;
        public UnityEngine.Vector2 bigLogoDimensions = new UnityEngine.Vector2(482, 269);
        public UnityEngine.Vector2 LogoDimensions = new UnityEngine.Vector2(200, 112);
        UnityEngine.Texture BtnCoption1;
        UnityEngine.Texture BtnCoption2;
        UnityEngine.Texture BtnCoption3;
        string Color1;
        string Color2;
        string Color3;
        string SoundStatus = "ON";
        string Soundcolor;
        string MusicStatus = "ON";
        string Musiccolor;
        public UnityEngine.Texture yBtnCoption1;
        public UnityEngine.Texture yBtnCoption2;
        public UnityEngine.Texture yBtnCoption3;
        public UnityEngine.Texture nBtnCoption1;
        public UnityEngine.Texture nBtnCoption2;
        public UnityEngine.Texture nBtnCoption3;
        public string LevelwindowTxt = string.Empty;
        public virtual void Start ()
        {
            if (UnityEngine.PlayerPrefs.GetInt("smallDeviceInfo") == 0 && UnityEngine.Screen.height < 400)
            {
                OpenFullBlack();
            }
            if (UnityEngine.PlayerPrefs.GetInt("soundonoff") > 0)
            {
                SoundStatus = "OFF";
            }
            if (UnityEngine.PlayerPrefs.GetInt("musiconoff") > 0)
            {
                MusicStatus = "OFF";
            }
        }
        
        public virtual void Update ()
        {
            if (total.GuiScreen == "options" && !MenuFullopen)
            {
                OpenFullBlack();
            }
        }
        
        public virtual void OpenFullBlack ()
        {
            fullBg = ((UnityEngine.Transform)UnityEngine.Object.Instantiate(menu_full,UnityEngine.GameObject.Find("Main Camera").transform.position,UnityEngine.Quaternion.identity)).gameObject;
            fullBg.transform.name = "fullBlack";
            int a = 10;
            UnityEngine.Vector3 position = fullBg.transform.position;
            position.z = a;
            fullBg.transform.position = position;
            fullBg.transform.localScale = new UnityEngine.Vector3(UnityEngine.Screen.width * 0.05f , UnityEngine.Screen.height * 0.05f , 1);
            MenuFullopen = true;
            total.LevelwindowOpen = true;
        }
        
        public virtual void OnGUI ()
        {
            UnityEngine.GUI.skin = PorkourSkin;
            if (total.GuiScreen == "newGame")
            {
                UnityEngine.GUI.Box(new UnityEngine.Rect(0,UnityEngine.Screen.height * 0.15f,UnityEngine.Screen.width,UnityEngine.Screen.height * 0.7f),menu_bg);
                UnityEngine.GUI.Box(new UnityEngine.Rect(0,UnityEngine.Screen.height * 0.2f,UnityEngine.Screen.width,UnityEngine.Screen.height * 0.6f),menu_bg);
                UnityEngine.GUI.Box(new UnityEngine.Rect(0,UnityEngine.Screen.height * 0.3f,UnityEngine.Screen.width,UnityEngine.Screen.height * 0.6f),"<size=" + (UnityEngine.Screen.width * 0.03f) + "><color=white>YOU REALY WANT \n DELATE ALL SCORES \n YOU GET UNTIL NOW \n ???</color></size>");
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.25f,UnityEngine.Screen.height * 0.57f,UnityEngine.Screen.width * 0.3f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.04f) + ">YES</size>"))
                {
                    ResetAllScore();
                    UnityEngine.Application.LoadLevel("index");
                    total.GuiScreen = string.Empty;
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.45f,UnityEngine.Screen.height * 0.57f,UnityEngine.Screen.width * 0.3f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.07f) + ">NO</size>"))
                {
                    total.GuiScreen = string.Empty;
                }
            }
            if (total.GuiScreen == "options")
            {
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.9f,UnityEngine.Screen.height * 0.01f,UnityEngine.Screen.width * 0.1f,UnityEngine.Screen.height * 0.1f),closeBtn))
                {
                    total.GuiScreen = string.Empty;
                    MenuFullopen = false;
                    total.LevelwindowOpen = false;
                    UnityEngine.Object.Destroy(fullBg.gameObject);
                }
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.2f,UnityEngine.Screen.height * 0.2f,UnityEngine.Screen.width * 0.6f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.04f) + ">CONTROLS PANEL:</size>");
                Color1 = "#FFFFFF99";
                Color2 = "#FFFFFF99";
                Color3 = "#FFFFFF99";
                BtnCoption1 = nBtnCoption1;
                BtnCoption2 = nBtnCoption2;
                BtnCoption3 = nBtnCoption3;
                if (UnityEngine.PlayerPrefs.GetInt("ControllsOptions") == 1)
                {
                    Color1 = "white";
                    BtnCoption1 = yBtnCoption1;
                }
                else if (UnityEngine.PlayerPrefs.GetInt("ControllsOptions") == 0)
                {
                    Color3 = "white";
                    BtnCoption3 = yBtnCoption3;
                }
                else
                {
                    Color2 = "white";
                    BtnCoption2 = yBtnCoption2;
                }
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f,UnityEngine.Screen.height * 0.6f,UnityEngine.Screen.width * 0.25f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.03f) + "><color=" + Color1 + ">BOTTONS on LEFT</color></size>");
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.375f,UnityEngine.Screen.height * 0.6f,UnityEngine.Screen.width * 0.25f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.03f) + "><color=" + Color2 + ">only TOUCH</color></size>");
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.65f,UnityEngine.Screen.height * 0.6f,UnityEngine.Screen.width * 0.25f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.03f) + "><color=" + Color3 + ">BOTTONS on RIGHT</color></size>");
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f,UnityEngine.Screen.height * 0.3f,UnityEngine.Screen.width * 0.25f,UnityEngine.Screen.height * 0.3f),BtnCoption1))
                {
                    sound.PlaySound("menu-chrump");
                    UnityEngine.PlayerPrefs.SetInt("ControllsOptions" , 1);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.375f,UnityEngine.Screen.height * 0.3f,UnityEngine.Screen.width * 0.25f,UnityEngine.Screen.height * 0.3f),BtnCoption2))
                {
                    sound.PlaySound("menu-chrump");
                    UnityEngine.PlayerPrefs.SetInt("ControllsOptions" , 2);
                }
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.65f,UnityEngine.Screen.height * 0.3f,UnityEngine.Screen.width * 0.25f,UnityEngine.Screen.height * 0.3f),BtnCoption3))
                {
                    sound.PlaySound("menu-chrump");
                    UnityEngine.PlayerPrefs.SetInt("ControllsOptions" , 0);
                }
                if (SoundStatus == "OFF")
                {
                    Soundcolor = "#FFFFFF99";
                }
                else
                {
                    Soundcolor = "white";
                }
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f,UnityEngine.Screen.height * 0.8f,UnityEngine.Screen.width * 0.3f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.04f) + "><color=" + Soundcolor + ">SOUNDS:</color></size>");
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f,UnityEngine.Screen.height * 0.8f,UnityEngine.Screen.width * 0.2f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.04f) + "><color=" + Soundcolor + ">" + SoundStatus + "</color></size>");
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.1f,UnityEngine.Screen.height * 0.8f,UnityEngine.Screen.width * 0.4f,UnityEngine.Screen.height * 0.1f),string.Empty))
                {
                    sound.PlaySound("menu-chrump");
                    if (SoundStatus == "OFF")
                    {
                        UnityEngine.PlayerPrefs.SetInt("soundonoff" , 0);
                        SoundStatus = "ON";
                        main.soundeffects = true;
                    }
                    else
                    {
                        UnityEngine.PlayerPrefs.SetInt("soundonoff" , 1);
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
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.6f,UnityEngine.Screen.height * 0.8f,UnityEngine.Screen.width * 0.3f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.04f) + "><color=" + Musiccolor + ">MUSIC:</color></size>");
                UnityEngine.GUI.Box(new UnityEngine.Rect(UnityEngine.Screen.width * 0.8f,UnityEngine.Screen.height * 0.8f,UnityEngine.Screen.width * 0.2f,UnityEngine.Screen.height * 0.1f),"<size=" + (UnityEngine.Screen.width * 0.04f) + "><color=" + Musiccolor + ">" + MusicStatus + "</color></size>");
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.6f,UnityEngine.Screen.height * 0.8f,UnityEngine.Screen.width * 0.4f,UnityEngine.Screen.height * 0.1f),string.Empty))
                {
                    sound.PlaySound("menu-chrump");
                    if (MusicStatus == "OFF")
                    {
                        UnityEngine.PlayerPrefs.SetInt("musiconoff" , 0);
                        MusicStatus = "ON";
                        main.soundMusic = true;
                        sound.musicOnOff();
                    }
                    else
                    {
                        UnityEngine.PlayerPrefs.SetInt("musiconoff" , 1);
                        MusicStatus = "OFF";
                        main.soundMusic = false;
                        sound.musicOnOff();
                    }
                }
            }
            if (UnityEngine.PlayerPrefs.GetInt("smallDeviceInfo") == 0 && UnityEngine.Screen.height < 400)
            {
                UnityEngine.GUI.Box(new UnityEngine.Rect(0,UnityEngine.Screen.height * 0.2f,UnityEngine.Screen.width,UnityEngine.Screen.height * 0.7f),"<size=" + (UnityEngine.Screen.width * 0.05f) + ">SCREEN DIMENCIONS of YOUR DEVICE \n MAY GIVE YOU A PROBLEM \n WITH TOUCH DETECTION \n <color=white>IF YOU HAVE PROBLEM WiTH ThAT, \n WE RECOMMEND YOU OPEN \"OPTIONS\"  \n AND CHANGE CONTROL SISTEM</color></size>");
                if (UnityEngine.GUI.Button(new UnityEngine.Rect(UnityEngine.Screen.width * 0.3f,UnityEngine.Screen.height * 0.7f,UnityEngine.Screen.width * 0.4f,UnityEngine.Screen.height * 0.2f),"<size=" + (UnityEngine.Screen.width * 0.06f) + ">OK</size>"))
                {
                    UnityEngine.PlayerPrefs.SetInt("smallDeviceInfo" , 1);
                    MenuFullopen = false;
                    total.LevelwindowOpen = false;
                    UnityEngine.Object.Destroy(fullBg.gameObject);
                }
            }
        }
        
        public virtual void ResetAllScore ()
        {
            int i = 1;
            for (; i < 25; i += 1)
            {
                string text = "Level" + i + "Save";
                UnityEngine.PlayerPrefs.SetInt(text , 0);
            }
            UnityEngine.PlayerPrefs.SetInt("Level1ASave" , 0);
            UnityEngine.PlayerPrefs.SetInt("Level2ASave" , 0);
            UnityEngine.PlayerPrefs.SetInt("Level3ASave" , 0);
            UnityEngine.PlayerPrefs.SetInt("Level5ASave" , 0);
            UnityEngine.PlayerPrefs.SetInt("Level7ASave" , 0);
            UnityEngine.PlayerPrefs.SetInt("Level7BSave" , 0);
            UnityEngine.PlayerPrefs.SetInt("Level5BSave" , 0);
        }
        
        public virtual void Main ()
        {
        }
        
}
