/*
 * Scales an object's x and y between 0 and 1 along |sin|, giving a grow or shrink pulse that
 * advances one step per frame. Pulse starts a 15-frame run, PulseOut resets the object to hidden,
 * and StopAll freezes the current size.
 */
using UnityEngine;

[System.Serializable]
public class pulseAnimation : MonoBehaviour
{
    private bool PulseOn;

    private int PulseCounter;

    public virtual void Start()
    {
        Vector3 scale = transform.localScale;
        scale.y = 0;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.x = 0;
        transform.localScale = scale;
    }

    public virtual void Update()
    {
        if (PulseOn)
        {
            PulseCounter++;
            // A counter of 15 gives sin(π/2)=1, which is full size. The counter is not reset here,
            // so a second Pulse runs 16 to 30 and shrinks the object back to 0.
            float pulseScale = Mathf.Abs(Mathf.Sin(PulseCounter * (Mathf.PI / 30)));
            Vector3 scale = transform.localScale;
            scale.y = pulseScale;
            transform.localScale = scale;
            scale = transform.localScale;
            scale.x = pulseScale;
            transform.localScale = scale;
            if (PulseCounter % 15 == 0) PulseOn = false;
        }
    }

    public virtual void Pulse()
    {
        PulseOn = true;
    }

    public virtual void PulseOut()
    {
        Vector3 scale = transform.localScale;
        scale.y = 0;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.x = 0;
        transform.localScale = scale;
        PulseCounter = 0;
        PulseOn = false;
    }

    public virtual void StopAll()
    {
        PulseOn = false;
    }
}
