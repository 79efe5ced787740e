/*
 * Waits DelayTime seconds after the scene starts, then loads the scene named nextLevelName.
 */
using UnityEngine;

[System.Serializable]
public class delayScript : MonoBehaviour
{
        public float timer;
        public string nextLevelName;
        public float DelayTime = 1.5f;
        public virtual void Start ()
        {
            // A timeScale of 1 keeps Time.deltaTime nonzero, so the timer can advance.
            Time.timeScale = 1;
            timer = 0;
        }
        
        public virtual void Update ()
        {
            timer += Time.deltaTime;
            if (timer > DelayTime)
            {
                Application.LoadLevel(nextLevelName);
            }
        }
}
