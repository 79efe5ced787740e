/*
 * Moves a projectile right at 6 units per second and removes it once it is more than 10 units
 * right of the camera. Hitting PORK or RIDER deals 1 damage. Hitting a player, or anything tagged
 * blockers or PorkBlockers, spawns prekurz at the ball and destroys it.
 */
using UnityEngine;

[System.Serializable]
public class acidBallScript : MonoBehaviour
{
    public Transform prekurz;
    
    public void Awake()
    {
        this.transform.name = "acidBall";
        // Checked once at spawn only, so a later change to soundeffects does not affect balls
        // already flying.
        if (!main.soundeffects)
            transform.GetComponent<AudioSource>().mute = true;
        
        
    }

    public void Update()
    {
        transform.Translate(Vector2.right*Time.deltaTime*6);
        if (transform.position.x > main.CameraView.transform.position.x+10)
            Destroy(this.gameObject);
        
        
    }

    public void OnTriggerEnter2D(Collider2D obj)
    {
        if (obj.transform.name == "PORK" || obj.transform.name == "RIDER")
        {
            main.AddDemage(1);
            Instantiate(this.prekurz,transform.position,Quaternion.identity);
            Destroy(this.gameObject);
        }
        
        
        
        if (obj.transform.tag == "blockers" || obj.transform.tag == "PorkBlockers")
        {
            Instantiate(this.prekurz,transform.position,Quaternion.identity);
            Destroy(this.gameObject);
        }
        
        
    }
}
