/*
 * Handles clicks on the buttons inside a level pop-up. A "play" button loads the chosen level; any
 * other button type closes the pop-up and clears the selection so the map and nodes respond again.
 */
using UnityEngine;

[System.Serializable]
public class levelBoxScript : MonoBehaviour
{
        public GameObject LevelBox;
        public string btnType;
        public string LevelName;
        public GameObject TextMeshBox;
        
        
        public virtual void Awake ()
        {
            LevelBox = transform.parent.gameObject;
            // Only a starting value; the node's AddLevelName overwrites it when the pop-up opens.
            LevelName = total.ActiveLevelName;
        }
        
        public virtual void Update ()
        {
        }
        
        public virtual void OnMouseDown ()
        {
            if (btnType == "play")
            {
                if (total.ActiveLevelName != string.Empty)
                {
                    TextMeshBox.transform.GetComponent<TextMesh>().text = "loading...";
                    sound.PlaySound("menu-chrump");
                    Application.LoadLevel(LevelName);
                }
            }
            else
            {
                total.ActiveLevelName = string.Empty;
                Destroy(LevelBox);
                total.LevelwindowOpen = false;
            }
        }
        
        public virtual void AddLevelName (string name)
        {
            LevelName = name;
        }
        
}
