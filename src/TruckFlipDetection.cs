/*
 * Rights a vehicle that has ended up on its roof. Each frame it casts a 5-unit ray along the
 * object's local up axis. A hit on Street or Grass starts a 2-second Timer. Once Toggle returns
 * true and the ray still hits ground, the vehicle is set upright and lifted 10 units.
 */
using UnityEngine;

public class TruckFlipDetection : MonoBehaviour 
{
	private Timer startTimer;
	private Ray flipRay;
	private RaycastHit hit;

	void Start () 
	{
		startTimer = new Timer();
		startTimer.SetTimeDuration(2.0f);
	}
	
	void Update()  
	{		
		Vector3 up = transform.TransformDirection(Vector3.up);
						
		// Toggle is checked first, so this raycast runs only when it returns true.
		if (startTimer.Toggle()==true &&Physics.Raycast(transform.position, up,out hit, 5)) 
		{			
			Debug.DrawLine(transform.position,hit.point,Color.red);
			
			Debug.Log("Flip RayCast hit " +  hit.collider.gameObject.name);

			if(hit.collider.gameObject.tag == "Street" || hit.collider.gameObject.tag == "Grass")
			{
				startTimer.Stop();
				// This is the identity rotation, so heading is reset as well as roll and pitch.
				transform.rotation = new Quaternion(0,0,0,1);
				transform.position = new Vector3(transform.position.x,transform.position.y+10,transform.position.z);
			}
		}

		if(Physics.Raycast(transform.position,up,out hit,5))
		{
			Debug.DrawLine(transform.position,hit.point,Color.red);
			
			Debug.Log("Flip RayCast hit " +  hit.collider.gameObject.name);

			if(hit.collider.gameObject.tag == "Street" || hit.collider.gameObject.tag == "Grass")
			{
				startTimer.StartTimer();		
			}
		}
	}	
}
