/*
 * A menu button whose action is picked by BtnType. Continue scrolls the map to the last level,
 * tutorial loads that scene, newGame and options switch MenuCotrol's GUI screen, and exit quits.
 * Clicks are ignored while a window is open.
 */
using UnityEngine;

[System.Serializable]
public class tutorialBtn : MonoBehaviour
{
        public string BtnType;
        
        
        public virtual void Start ()
        {
            // Level1Save is 0, or unset, when the first level has no saved time, so continue and
            // newGame are hidden until then.
            if (PlayerPrefs.GetInt("Level1Save") == 0)
            {
                if (BtnType == "continue")
                {
                    gameObject.active = false;
                }
                if (BtnType == "newGame")
                {
                    gameObject.active = false;
                }
            }
        }
        
        public virtual void Update ()
        {
        }
        
        public virtual bool OnMouseDown ()
        {
            if (total.LevelwindowOpen)
            {
                return false;
            }
            if (BtnType == "continue")
            {
                // Starts total's scroll to the node of LastLevel.
                total.MovingMenuCam();
            }
            else {
                if (BtnType == "tutorial")
                {
                    Application.LoadLevel("tutorial");
                    sound.PlaySound("menu-chrump");
                    total.LevelwindowOpen = false;
                }
                else {
                    if (BtnType == "newGame")
                    {
                        // MenuCotrol.OnGUI draws the matching screen.
                        total.GuiScreen = "newGame";
                    }
                    else {
                        if (BtnType == "options")
                        {
                            sound.PlaySound("menu-chrump");
                            total.GuiScreen = "options";
                        }
                        else {
                            if (BtnType == "exit")
                            {
                                Application.Quit();
                            }
                        }
                    }
                }
            }
            return false;
        }
        
}
