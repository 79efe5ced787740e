[System.Serializable]
public class total : UnityEngine.MonoBehaviour
{
        public UnityEngine.GameObject StartLevel;
        public UnityEngine.GameObject totalMapa;
        [System.NonSerialized]
public static string levelCode;
        [System.NonSerialized]
public static bool LevelwindowOpen;
        [System.NonSerialized]
public static string ActiveLevelName;
        [System.NonSerialized]
public static int LastLevel;
        [System.NonSerialized]
public static bool MenuTouch;
        [System.NonSerialized]
public static bool MenuTouchMove;
        [System.NonSerialized]
public static bool InMove;
        [System.NonSerialized]
public static string GuiScreen;
        
        
        public virtual void Start ()
        {
            StartLevel.GetComponent<levelBtnScript>().TestAcces();
            totalMapa = UnityEngine.GameObject.Find("totalMapa");
            LevelwindowOpen = false;
            UnityEngine.PlayerPrefs.SetInt("FinalShorter" , 0);
        }
        
        public virtual void Update ()
        {
            if (InMove)
            {
                UnityEngine.GameObject a = UnityEngine.GameObject.Find("level" + LastLevel);
                float mapaX = totalMapa.transform.position.x;
                UnityEngine.Vector3 mapaPosition = totalMapa.transform.position;
                UnityEngine.Vector2 PMapa = new UnityEngine.Vector2(mapaX,mapaPosition.y);
                float targetX = totalMapa.transform.position.x - a.transform.position.x;
                UnityEngine.Vector3 targetPosition = totalMapa.transform.position;
                UnityEngine.Vector2 PTarget = new UnityEngine.Vector2(targetX,targetPosition.y);
                float xdis = UnityEngine.Mathf.Abs(PMapa.x - PTarget.x);
                if (PMapa.x < PTarget.x)
                {
                    float b = PMapa.x + xdis * 0.3f;
                    UnityEngine.Vector3 forward = totalMapa.transform.position;
                    forward.x = b;
                    totalMapa.transform.position = forward;
                }
                else
                {
                    float o = PMapa.x - xdis * 0.3f;
                    UnityEngine.Vector3 backward = totalMapa.transform.position;
                    backward.x = o;
                    totalMapa.transform.position = backward;
                }
                if (xdis <= 0.1f)
                {
                    float k = PTarget.x;
                    UnityEngine.Vector3 arrived = totalMapa.transform.position;
                    arrived.x = k;
                    totalMapa.transform.position = arrived;
                    InMove = false;
                    LevelwindowOpen = false;
                    MenuTouchMove = false;
                }
            }
        }
        
        public static void MovingMenuCam ()
        {
            InMove = true;
            LevelwindowOpen = true;
            MenuTouchMove = true;
        }
        
        public virtual void Main ()
        {
        }
        
        static total ()
        {
            levelCode = null;
            ActiveLevelName = null;
            LastLevel = 0;
            MenuTouch = false;
            MenuTouchMove = false;
            InMove = false;
            GuiScreen = null;
        }
        
}
