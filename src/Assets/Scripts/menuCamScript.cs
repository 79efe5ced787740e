/*
 * Places the menu map and title logo at start and lets the player drag the map sideways. Start
 * converts half the screen width to world units and aligns the map and logo with that offset. When
 * lastPassLevel is set, Start also shifts the map by that level node's x and consumes the value.
 * Update works only while no window is open: it tracks presses, keeps the map between its two end
 * positions, and lets MoveMap apply the drag.
 */
using UnityEngine;

[System.Serializable]
public class menuCamScript : MonoBehaviour
{
        public Camera MenuCam;
        public GameObject Mapa;
        public GameObject LogoMenu;
        public float ScreenWunits;
        public int ScreenPosition;
        public int StartScreenPos;
        public float MapaW;
        
        public virtual void Start ()
        {
            Mapa = GameObject.Find("totalMapa");
            LogoMenu = GameObject.Find("game-title");
            // orthographicSize is half the view height in world units, so this is half the view
            // width, e.g. 800×480 px with size 5 gives 8.33.
            ScreenWunits = Screen.width * (MenuCam.orthographicSize / Screen.height);
            Vector3 mapaPosition = Mapa.transform.position;
            mapaPosition.x = ScreenWunits * -1;
            Mapa.transform.position = mapaPosition;
            if (PlayerPrefs.GetInt("lastPassLevel") > 0)
            {
                total.LastLevel = PlayerPrefs.GetInt("lastPassLevel");
                // Reset to 0 so a later menu load starts at the default position.
                PlayerPrefs.SetInt("lastPassLevel" , 0);
                Vector3 levelPosition = Mapa.transform.position;
                levelPosition.x = Mapa.transform.position.x - GameObject.Find("level" + total.LastLevel).transform.position.x;
                Mapa.transform.position = levelPosition;
            }
            // The map's width comes from its BoxCollider2D bounds and sets the left drag limit.
            MapaW = Mapa.transform.GetComponent<BoxCollider2D>().bounds.size.x;
            Vector3 logoPosition = LogoMenu.transform.localPosition;
            logoPosition.x = ScreenWunits * -1;
            LogoMenu.transform.localPosition = logoPosition;
        }
        
        public virtual void Update ()
        {
            if (!total.LevelwindowOpen)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    total.MenuTouch = true;
                    StartScreenPos = (int)Input.mousePosition.x;
                    ScreenPosition = (int)Input.mousePosition.x;
                }
                if (Input.GetMouseButtonUp(0))
                {
                    total.MenuTouch = false;
                    total.MenuTouchMove = true;
                    ScreenPosition = 0;
                }
                if (Input.GetMouseButton(0))
                {
                    // The map's x is kept between -(MapaW - ScreenWunits) and -ScreenWunits, e.g.
                    // a width of 30 and a half-width of 8 give -22 to -8.
                    float leftEnd = (MapaW - ScreenWunits) * -1;
                    if (Mapa.transform.position.x < leftEnd)
                    {
                        Vector3 leftLimit = Mapa.transform.position;
                        leftLimit.x = leftEnd;
                        Mapa.transform.position = leftLimit;
                    }
                    else
                    {
                        MoveMap();
                    }
                    if (Mapa.transform.position.x > ScreenWunits * -1)
                    {
                        Vector3 rightLimit = Mapa.transform.position;
                        rightLimit.x = ScreenWunits * -1;
                        Mapa.transform.position = rightLimit;
                    }
                    else
                    {
                        MoveMap();
                    }
                }
            }
        }
        
        public virtual void MoveMap ()
        {
            if (total.MenuTouch)
            {
                // Nothing moves until the pointer is more than 25 px from where the press began,
                // so taps on level nodes don't scroll.
                float dragDistance = Mathf.Abs(Mathf.Abs(StartScreenPos) - Mathf.Abs(Input.mousePosition.x));
                if (dragDistance > 25)
                {
                    Vector3 movedPosition = Mapa.transform.position;
                    // Moves by the pixel change since the last move times 0.01, e.g. 50 px to the
                    // right shifts the map 0.5 units right.
                    movedPosition.x = Mapa.transform.position.x - (ScreenPosition - Input.mousePosition.x) * 0.01f;
                    Mapa.transform.position = movedPosition;
                    ScreenPosition = (int)Input.mousePosition.x;
                    // levelBtnScript reads this flag to cancel a pending pop-up.
                    total.MenuTouchMove = true;
                }
                else
                {
                    total.MenuTouchMove = false;
                }
            }
        }
        
}
