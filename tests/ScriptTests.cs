/*
 * Steps the scripts with 0.1-second frames and checks objective typing, collision audio and truck
 * flipping. Time, PlayerPrefs, objects and coroutines stay static across tests.
 */
using UnityEngine;
using Xunit;

// The stand-in's world is shared: grounds stand at heights apart.
public class ScriptTests
{
	static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			MonoBehaviour.RunFrame(0.1f);
	}

	[Theory]
	[InlineData(1, "Fire On Building. Reach At Building And\nFilm Fire Scene.")]
	[InlineData(11, "")]
	public void TypesObjectiveThenShowsVan(int level, string objective)
	{
		TextTyping typing = Program.Panel(level);
		// Each frame adds one character; level 11 gives an empty objective, which is checked once.
		for (int typed = 0; typed <= objective.Length; typed++)
		{
			Frames(1);
			Assert.Equal(objective.Substring(0, typed), typing.GetComponent<TextMesh>().text);
		}
		Assert.False(typing.reporterVanAnimation.activeSelf);
		Frames(1);
		Assert.False(typing.transform.parent.gameObject.activeSelf);
		Assert.True(typing.reporterVanAnimation.activeSelf);
	}

	[Fact]
	public void CollisionPlaysAudio()
	{
		GameObject truck = Program.Truck(100, "Street");
		truck.SendMessage("OnCollisionEnter", new Collision());
		Assert.True(truck.audio.isPlaying);
	}

	[Fact]
	public void TruckOnItsRoofRightsAfterTwoSeconds()
	{
		GameObject truck = Program.Truck(200, "Street"), other = Program.Truck(300, "Wall");
		// 20 frames are 2 seconds, and the truck is still on its roof at 201.
		Frames(20);
		Assert.Equal(201, truck.transform.position.y);
		Frames(2);
		Assert.Equal(new Quaternion(0, 0, 0, 1), truck.transform.rotation);
		Assert.Equal(211, truck.transform.position.y);
		// Over a Wall-tagged ground, the truck stays put.
		Assert.Equal(301, other.transform.position.y);
	}
}
