using UnityEngine;

public class playCarCrashSound : MonoBehaviour 
{
	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {}

	void OnCollisionEnter(Collision col)
	{
		Debug.Log("Collision Occur");
		// Needs an AudioSource on this object. Each new collision plays the clip again from the
		// start.
		gameObject.audio.Play();
	}
}
