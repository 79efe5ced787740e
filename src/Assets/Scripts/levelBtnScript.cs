[System.Serializable]
public class levelBtnScript : UnityEngine.MonoBehaviour
{
        public int BtnName;
        public UnityEngine.GameObject MenuController;
        public UnityEngine.Transform LevelBox;
        public UnityEngine.Transform LevelBoxComplet;
        public UnityEngine.GameObject LevelNum;
        public UnityEngine.GameObject LevelTime;
        public UnityEngine.GameObject LevelPlay;
        public string SaveVarName;
        public UnityEngine.GameObject Padre;
        public string LevelName;
        public bool Checked;
        public int[] ConectionList;
        public UnityEngine.Sprite ActiveTexture;
        public UnityEngine.Color WorldColor;
        bool ClickDelay;
        int ClickDelayCount;
        int ClickStartPos;
        
        public virtual void Start ()
        {
            MenuController = UnityEngine.GameObject.Find("totalController");
        }
        
        public virtual void Update ()
        {
            if (ClickDelay)
            {
                ClickDelayCount += 1;
                if (ClickDelayCount == 30)
                {
                    float a = UnityEngine.Mathf.Abs(ClickStartPos - UnityEngine.Input.mousePosition.x);
                    if (a < 25 && !total.MenuTouchMove)
                    {
                        ClickDelay = false;
                        ClickDelayOn();
                        ClickDelayCount = 0;
                    }
                }
            }
        }
        
        public virtual void OnMouseDown ()
        {
            if (!total.LevelwindowOpen && Checked)
            {
                ClickStartPos = (int)UnityEngine.Input.mousePosition.x;
                ClickDelay = true;
                ClickDelayCount = 0;
            }
        }
        
        public virtual void OnMouseUp ()
        {
            ClickDelay = false;
            ClickDelayCount = 0;
        }
        
        public virtual void ClickDelayOn ()
        {
            UnityEngine.Object.Instantiate(LevelBox,new UnityEngine.Vector3(Padre.transform.position.x,Padre.transform.position.y,0),UnityEngine.Quaternion.identity);
            LevelNum = UnityEngine.GameObject.Find("LevelNum");
            LevelTime = UnityEngine.GameObject.Find("LevelTime");
            LevelPlay = UnityEngine.GameObject.Find("LevelPlayBtn");
            LevelNum.GetComponent<UnityEngine.TextMesh>().text = string.Empty + BtnName;
            int score = UnityEngine.PlayerPrefs.GetInt(SaveVarName);
            string min = UnityEngine.Mathf.Floor(score / 60).ToString("00");
            string sec = (score % 60).ToString("00");
            string mtext = min + ":" + sec;
            if (UnityEngine.PlayerPrefs.GetInt(SaveVarName) == 0)
            {
                LevelTime.GetComponent<UnityEngine.TextMesh>().text = string.Empty;
            }
            else
            {
                LevelTime.GetComponent<UnityEngine.TextMesh>().text = "BEST TIME: " + mtext;
            }
            LevelPlay.GetComponent<levelBoxScript>().AddLevelName(LevelName);
            total.LevelwindowOpen = true;
            total.ActiveLevelName = LevelName;
        }
        
        public virtual void TestAcces ()
        {
            if (!Checked)
            {
                Checked = true;
                GetComponent<UnityEngine.SpriteRenderer>().color = WorldColor;
                if (UnityEngine.PlayerPrefs.GetInt(SaveVarName) == 0)
                {
                    return;
                }
                GetComponent<UnityEngine.SpriteRenderer>().color = new UnityEngine.Color(1,1,1,1);
                GetComponent<UnityEngine.SpriteRenderer>().sprite = ActiveTexture;
                if (total.LastLevel < BtnName)
                {
                    total.LastLevel = BtnName;
                }
                UnityEngine.GameObject levelLink;
                foreach (int connection in ConectionList){
                    levelLink = UnityEngine.GameObject.Find("level" + connection);
                    levelLink.GetComponent<levelBtnScript>().TestAcces();
                }
            }
        }
        
        public virtual void Main ()
        {
        }
        
}
