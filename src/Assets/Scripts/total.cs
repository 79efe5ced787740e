/*
 * Holds the menu's shared static flags and animates the map toward the last level. Start unlocks
 * nodes from StartLevel through TestAcces. MovingMenuCam starts the scroll, and Update advances it
 * each frame until the node of LastLevel is reached, blocking menu input meanwhile.
 */
using UnityEngine;

[System.Serializable]
public class total : MonoBehaviour
{
        public GameObject StartLevel;
        public GameObject totalMapa;
        /// <summary>
        /// These statics are shared by every menu script and keep their values across scene loads;
        /// NonSerialized keeps them out of Unity serialization.
        /// </summary>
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
            totalMapa = GameObject.Find("totalMapa");
            LevelwindowOpen = false;
            PlayerPrefs.SetInt("FinalShorter" , 0);
        }
        
        public virtual void Update ()
        {
            if (InMove)
            {
                GameObject level = GameObject.Find("level" + LastLevel);
                Vector2 PMapa = totalMapa.transform.position;
                Vector2 PTarget = new Vector2(PMapa.x - level.transform.position.x, PMapa.y);
                // The remaining distance equals the node's x offset; each frame covers 30% of it,
                // e.g. 2 units gives a 0.6 step and leaves 1.4.
                float xdis = Mathf.Abs(PMapa.x - PTarget.x);
                if (PMapa.x < PTarget.x)
                {
                    Vector3 forward = totalMapa.transform.position;
                    forward.x = PMapa.x + xdis * 0.3f;
                    totalMapa.transform.position = forward;
                }
                else
                {
                    Vector3 backward = totalMapa.transform.position;
                    backward.x = PMapa.x - xdis * 0.3f;
                    totalMapa.transform.position = backward;
                }
                // Within 0.1 units the map snaps to the target and releases the input flags set by
                // MovingMenuCam.
                if (xdis <= 0.1f)
                {
                    Vector3 arrived = totalMapa.transform.position;
                    arrived.x = PTarget.x;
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
        
}
