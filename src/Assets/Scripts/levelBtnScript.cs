/*
 * A level node on the menu map. Pressing an unlocked node starts a hold check in Update, which
 * then opens the level pop-up with the level's number, best time and scene name. TestAcces unlocks
 * nodes: reaching one tints it. If the node also has a saved time, it gets the active sprite,
 * raises total.LastLevel and unlocks each connected node in turn.
 */
using UnityEngine;

[System.Serializable]
public class levelBtnScript : MonoBehaviour
{
        public int BtnName;
        public GameObject MenuController;
        public Transform LevelBox;
        public Transform LevelBoxComplet;
        public GameObject LevelNum;
        public GameObject LevelTime;
        public GameObject LevelPlay;
        public string SaveVarName;
        public GameObject Padre;
        public string LevelName;
        public bool Checked;
        public int[] ConectionList;
        public Sprite ActiveTexture;
        public Color WorldColor;
        bool ClickDelay;
        int ClickDelayCount;
        int ClickStartPos;
        
        public virtual void Start ()
        {
            MenuController = GameObject.Find("totalController");
        }
        
        public virtual void Update ()
        {
            if (ClickDelay)
            {
                ClickDelayCount += 1;
                // Counted in frames, so the hold lasts 30 Update calls and its real time depends
                // on frame rate.
                if (ClickDelayCount == 30)
                {
                    float dragDistance = Mathf.Abs(ClickStartPos - Input.mousePosition.x);
                    // Opens only if the pointer stayed within 25 px of the press and the map
                    // hasn't started a drag; otherwise the count rises past 30 and nothing opens
                    // until the next press.
                    if (dragDistance < 25 && !total.MenuTouchMove)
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
                ClickStartPos = (int)Input.mousePosition.x;
                ClickDelay = true;
                ClickDelayCount = 0;
            }
        }
        
        public virtual void OnMouseUp ()
        {
            // Releasing before frame 30 cancels the pending pop-up.
            ClickDelay = false;
            ClickDelayCount = 0;
        }
        
        public virtual void ClickDelayOn ()
        {
            Instantiate(LevelBox,new Vector3(Padre.transform.position.x,Padre.transform.position.y,0),Quaternion.identity);
            // The pop-up's parts are found by scene-wide name right after it is instantiated.
            LevelNum = GameObject.Find("LevelNum");
            LevelTime = GameObject.Find("LevelTime");
            LevelPlay = GameObject.Find("LevelPlayBtn");
            LevelNum.GetComponent<TextMesh>().text = string.Empty + BtnName;
            int score = PlayerPrefs.GetInt(SaveVarName);
            // The saved value is in seconds; integer division gives minutes, e.g. 135 gives 02:15.
            string min = Mathf.Floor(score / 60).ToString("00");
            string sec = (score % 60).ToString("00");
            string mtext = min + ":" + sec;
            // 0 means no best time is saved, so the time line stays blank.
            if (PlayerPrefs.GetInt(SaveVarName) == 0)
            {
                LevelTime.GetComponent<TextMesh>().text = string.Empty;
            }
            else
            {
                LevelTime.GetComponent<TextMesh>().text = "BEST TIME: " + mtext;
            }
            LevelPlay.GetComponent<levelBoxScript>().AddLevelName(LevelName);
            total.LevelwindowOpen = true;
            total.ActiveLevelName = LevelName;
        }
        
        public virtual void TestAcces ()
        {
            // Checked marks visited nodes, so links that point back cannot recurse forever.
            if (!Checked)
            {
                Checked = true;
                GetComponent<SpriteRenderer>().color = WorldColor;
                // Reached but not completed: the node keeps the world tint and opens no further
                // links.
                if (PlayerPrefs.GetInt(SaveVarName) == 0)
                {
                    return;
                }
                GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
                GetComponent<SpriteRenderer>().sprite = ActiveTexture;
                if (total.LastLevel < BtnName)
                {
                    total.LastLevel = BtnName;
                }
                GameObject levelLink;
                foreach (int connection in ConectionList){
                    levelLink = GameObject.Find("level" + connection);
                    levelLink.GetComponent<levelBtnScript>().TestAcces();
                }
            }
        }
        
}
