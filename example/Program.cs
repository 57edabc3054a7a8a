/*
 * Builds two small scenes by hand and runs them through MonoBehaviour.RunFrame. Panel stores the
 * level and sets up a typing text under a panel, with a hidden van. Truck lays a tagged ground and
 * an upside-down truck above it. Main sends the truck a collision, steps 0.1-second frames until
 * the van shows, and prints the results.
 */
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		// With no argument, level 1 is used; a non-numeric argument makes int.Parse throw.
		TextTyping typing = Panel(args.Length > 0 ? int.Parse(args[0]) : 1);
		GameObject truck = Truck(0, "Street");
		truck.SendMessage("OnCollisionEnter", new Collision());
		// At most 1000 frames, which is 100 seconds of game time, if the van never shows.
		for (int frame = 0; frame < 1000 && !typing.reporterVanAnimation.activeSelf; frame++)
		{
			MonoBehaviour.RunFrame(0.1f);
		}
		Console.WriteLine($"{typing.GetComponent<TextMesh>().text}\nPanel: {typing.transform.parent.gameObject.activeSelf}, van: {typing.reporterVanAnimation.activeSelf}, truck: {truck.transform.position.y}");
	}

	public static TextTyping Panel(int level)
	{
		PlayerPrefs.SetInt("Level", level);
		GameObject text = new GameObject("Objective");
		text.transform.parent = new GameObject("Panel").transform;
		text.AddComponent<TextMesh>();
		TextTyping typing = text.AddComponent<TextTyping>();
		typing.reporterVanAnimation = new GameObject("Van");
		typing.reporterVanAnimation.SetActive(false);
		return typing;
	}

	// A ground and a truck on its roof 1 unit above it.
	public static GameObject Truck(float height, string tag)
	{
		new GameObject("Ground") { tag = tag }.AddComponent<Collider>().transform.position = new Vector3(0, height, 0);
		GameObject truck = new GameObject("Truck");
		truck.transform.position = new Vector3(0, height + 1, 0);
		// A half turn about x, so TransformDirection maps up (0,1,0) to (0,-1,0).
		truck.transform.rotation = new Quaternion(1, 0, 0, 0);
		truck.AddComponent<TruckFlipDetection>();
		truck.AddComponent<AudioSource>();
		truck.AddComponent<playCarCrashSound>();
		return truck;
	}
}
