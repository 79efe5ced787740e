[System.Serializable]
public class delayScript : UnityEngine.MonoBehaviour
{
        public float timer;
        public string nextLevelName;
        public float DelayTime = 1.5f;
        public virtual void Start ()
        {
            UnityEngine.Time.timeScale = 1;
            timer = 0;
        }
        
        public virtual void Update ()
        {
            timer += UnityEngine.Time.deltaTime;
            if (timer > DelayTime)
            {
                UnityEngine.Application.LoadLevel(nextLevelName);
            }
        }
        
        public virtual void Main ()
        {
    }
}
