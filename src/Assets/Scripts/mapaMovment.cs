[System.Serializable]
public class mapaMovment : UnityEngine.MonoBehaviour
{
        public virtual void Start ()
        {
        }
        
        public virtual void Update ()
        {
        }
        
        public virtual void Main ()
        {
        }
        
}
