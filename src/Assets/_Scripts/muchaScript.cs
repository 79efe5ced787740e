/*
 * A fly attack. LauchOnPos picks a lane around an axis 1.2 units above the pork. The fly descends,
 * drifting right, to its start height, then follows a sine wave around that axis. It deals 1
 * damage and leaves dust on hitting the pork or the rider.
 */
using System;
using UnityEngine;

[Serializable]
public class muchaScript : MonoBehaviour
{
	public float mFinalSpeed;
	public float MStartPosition;
	public float mEje;
	public float mEjeRatio;
	public float sinCorrector;
	
	
	public bool onStart;
	public int Type;
	public GameObject kurzContainer;
	
	public muchaScript()
	{ 
		mFinalSpeed = 2.5f;
		mEjeRatio = 1.8f;
		onStart = true;
		
	}
	
	public virtual void Start()
	{
		
	}
	
	
	public virtual void Awake()
	{	
		// mEje is read in Awake, so it uses the pork's height when the fly is spawned. LauchOnPos
		// then shifts it from there.
		mEje = main.Pork.transform.position.y+1.2f;
		
		kurzContainer = GameObject.Find("kurzContainer");
	}
	
	public void Update()
	{
		if(onStart == true)
		{
			GoToStartPosition();
		}else{
			GoForward();
		}
		
		if(main.soundeffects == false)
		{
			GetComponent<AudioSource>().mute = true;
			
		}else{
			GetComponent<AudioSource>().mute = false;
		}
		
	}
	
	
	public virtual void  LauchOnPos (object num )
	{	
		Type = Convert.ToInt32(num);
		double numValue = Convert.ToDouble(num);
		
		// For example, with the pork at y 0, mEje is 1.2. Lane 0 lowers it to 0.2 and starts at
		// 1.0, lane 1 starts at 0.7, and lane 2 starts at -0.6.
		if( numValue == 0 )
		{
			mEjeRatio = 0.8f;
			mEje = mEje - 1;
			MStartPosition = mEje + mEjeRatio;
		}
			
		if( numValue == 1 )
		{
			MStartPosition = mEje - 0.5f;
		}

		if( numValue == 2 )
		{
			MStartPosition = mEje - mEjeRatio;
		}
		
	}
	
	
	public void GoToStartPosition()
	{
		var tmpStartPosition = MStartPosition+1;
		
		// Once the fly drops below MStartPosition, it switches to the wave. sinCorrector is set
		// from its current x and its offset from the axis.
		if(MStartPosition > transform.position.y  )
		{
			onStart = false;
			
			sinCorrector = transform.position.x - Mathf.Sin(mEje - transform.position.y)*(mEjeRatio);
		
		}
		
		if( transform.position.y < tmpStartPosition ){
			transform.Translate(Vector2.up * Time.deltaTime * -2);
			
			// Below MStartPosition+1, the sideways drift grows with depth at 1.5 units per second
			// for each unit of descent.
			var pickW = 1.5f * ( tmpStartPosition - transform.position.y );
			
			transform.Translate(Vector2.right * Time.deltaTime * pickW);
		}else{
			transform.Translate(Vector2.up * Time.deltaTime * -2);
		}
	}
	
	
	
	public void GoForward()
	{
			transform.Translate(Vector2.right * Time.deltaTime * mFinalSpeed);
			
			var tmpPos = transform.position;
			// y is replaced each frame, so the path is mEje minus a sine of amplitude mEjeRatio.
			// With the factor 0.4, one period spans about 15.7 units of x.
			tmpPos.y = mEje - Mathf.Sin( (transform.position.x-sinCorrector) *0.4f )* mEjeRatio;
			transform.position = tmpPos;
		
		
		
		if( transform.position.x > 20.0f )
		{
			Destroy(gameObject);
		}

	}
	
	public void OnTriggerEnter2D(Collider2D obj)
	{
		
		if(obj.transform.name == "PORK" || obj.transform.name == "RIDER")
		{
			main.AddDemage(1);
			kurzContainer.GetComponent<kurzController>().PutKurz(new Vector3(transform.position.x, transform.position.y, 0.0f) );
			Destroy(gameObject);
		}
	}
}
