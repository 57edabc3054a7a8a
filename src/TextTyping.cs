/*
 * Shows the current level's objective as typewriter text at scene start. It reads the saved
 * "Level" value from PlayerPrefs and picks the matching string. It then adds that string to the
 * attached TextMesh one character every 0.1 seconds. Each character is added by a coroutine that
 * starts a fresh copy of itself with the index moved on by one, rather than looping. When the
 * string runs out, the parent object is hidden and the reporter van object is shown.
 */
using UnityEngine;
using System.Collections;

public class TextTyping : MonoBehaviour 
{
	private int currentTextIndex = 0;
	private string textString;
	/// <summary>
	/// Must be assigned in the Inspector, because it is switched on once typing ends.
	/// </summary>
	public GameObject reporterVanAnimation=null;

	// Use this for initialization
	void Start () 
	{
		// The index starts at 0, so typing begins at the first character and is added after
		// whatever text the mesh already holds.
		StartCoroutine(typeText(GetComponent<TextMesh>(),objectiveText(PlayerPrefs.GetInt("Level")),currentTextIndex));
	}
	
	// Update is called once per frame
	void Update ()  
	{	
	}

	IEnumerator typeText(TextMesh textMesh,string text,int currentIndex)
	{
		// The wait comes before each check, so a 10-character string ends after eleven waits,
		// about 1.1 seconds.
		yield return new WaitForSeconds(0.1f);

		if(currentIndex < text.Length)
		{
			textMesh.text+=text[currentIndex++]; 
			StartCoroutine(typeText(textMesh,text,currentIndex));
		}

		else
		{
			transform.parent.gameObject.SetActive(false);
			reporterVanAnimation.SetActive(true);
		}
	}
	
	//letting user know the objective of the level
	string objectiveText(int levelID)
	{
		// Only levels 1 to 10 have text. Any other value, including 0 when no "Level" key was
		// saved, gives an empty string, so typing ends after the first wait.
		switch(levelID)
		{
		case 1:
			textString = "Fire On Building. Reach At Building And\nFilm Fire Scene.";
			return textString;
		case 2:
			textString = "Road Accident Occured, Reach There\nAnd Film Scene.";
			return textString;
		case 3:
			textString = "Chase Gangster Running On Car And\nFilm Arrest Scene.";
			return textString;
		case 4:
			textString = "Bank Robbery, Chase Gangsters Car And\nShow Police Arrest Thieves.";
			return textString;
		case 5:
			textString = "Chase Gangster Running On Bike And\nFilm Arrest scene.";
			return textString;
		case 6:
			textString = "Traffic Accident Occured, Reach At\nHospital.";
			return textString;
		case 7:
			textString = "Chase Gangster Running On Bike And\nFilm Arrest Scene.\n(Gangsters Will Fire You If You Are In A\nCertain Range)";
			return textString;
		case 8:
			textString = "Street Robbery, Reach There And\nFilm Scene, Then Film Arrest Scene.";
			return textString;
		case 9:
			textString = "Plane Crashed, Reach There And\nFilm Scene, Then Go to Hospital And\nFilm Scene.";
			return textString;
		case 10:
			textString = "Chase Gangster Running On Car And\nFilm Arrest Scene.\n(Gangsters Will Fire You If You Are In A\nCertain Range)";
			return textString;
		default:
			textString = string.Empty;
			return textString;
		}	
	}
}
