[System.Serializable]
public class menuCamScript : UnityEngine.MonoBehaviour
{
        public UnityEngine.Camera MenuCam;
        public UnityEngine.GameObject Mapa;
        public UnityEngine.GameObject LogoMenu;
        public float ScreenWunits;
        public int ScreenPosition;
        public int StartScreenPos;
        public float MapaW;
        
        public virtual void Start ()
        {
            Mapa = UnityEngine.GameObject.Find("totalMapa");
            LogoMenu = UnityEngine.GameObject.Find("game-title");
            ScreenWunits = UnityEngine.Screen.width * (MenuCam.orthographicSize / UnityEngine.Screen.height);
            float x = ScreenWunits * -1;
            UnityEngine.Vector3 mapaPosition = Mapa.transform.position;
            mapaPosition.x = x;
            Mapa.transform.position = mapaPosition;
            if (UnityEngine.PlayerPrefs.GetInt("lastPassLevel") > 0)
            {
                total.LastLevel = UnityEngine.PlayerPrefs.GetInt("lastPassLevel");
                UnityEngine.PlayerPrefs.SetInt("lastPassLevel" , 0);
                float n = Mapa.transform.position.x - UnityEngine.GameObject.Find("level" + total.LastLevel).transform.position.x;
                UnityEngine.Vector3 levelPosition = Mapa.transform.position;
                levelPosition.x = n;
                Mapa.transform.position = levelPosition;
            }
            MapaW = Mapa.transform.GetComponent<UnityEngine.BoxCollider2D>().bounds.size.x;
            float vec = ScreenWunits * -1;
            UnityEngine.Vector3 logoPosition = LogoMenu.transform.localPosition;
            logoPosition.x = vec;
            LogoMenu.transform.localPosition = logoPosition;
        }
        
        public virtual void Update ()
        {
            if (!total.LevelwindowOpen)
            {
                if (UnityEngine.Input.GetMouseButtonDown(0))
                {
                    total.MenuTouch = true;
                    StartScreenPos = (int)UnityEngine.Input.mousePosition.x;
                    ScreenPosition = (int)UnityEngine.Input.mousePosition.x;
                }
                if (UnityEngine.Input.GetMouseButtonUp(0))
                {
                    total.MenuTouch = false;
                    total.MenuTouchMove = true;
                    ScreenPosition = 0;
                }
                if (UnityEngine.Input.GetMouseButton(0))
                {
                    float a = (MapaW - ScreenWunits) * -1;
                    if (Mapa.transform.position.x < a)
                    {
                        float h = a;
                        UnityEngine.Vector3 leftLimit = Mapa.transform.position;
                        leftLimit.x = h;
                        Mapa.transform.position = leftLimit;
                    }
                    else
                    {
                        MoveMap();
                    }
                    if (Mapa.transform.position.x > ScreenWunits * -1)
                    {
                        float l = ScreenWunits * -1;
                        UnityEngine.Vector3 rightLimit = Mapa.transform.position;
                        rightLimit.x = l;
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
                float dragDistance = UnityEngine.Mathf.Abs(UnityEngine.Mathf.Abs(StartScreenPos) - UnityEngine.Mathf.Abs(UnityEngine.Input.mousePosition.x));
                if (dragDistance > 25)
                {
                    float o = Mapa.transform.position.x - (ScreenPosition - UnityEngine.Input.mousePosition.x) * 0.01f;
                    UnityEngine.Vector3 movedPosition = Mapa.transform.position;
                    movedPosition.x = o;
                    Mapa.transform.position = movedPosition;
                    ScreenPosition = (int)UnityEngine.Input.mousePosition.x;
                    total.MenuTouchMove = true;
                }
                else
                {
                    total.MenuTouchMove = false;
                }
            }
        }
        
        public virtual void Main ()
        {
        }
        
}
