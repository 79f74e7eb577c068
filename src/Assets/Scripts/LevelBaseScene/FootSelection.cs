/*
 * Menu for choosing one of three foot scenes or going back to SelectionScene. Each button choice
 * plays the click and the star burst, then loads its scene after 1.5 s through a coroutine, while
 * Escape loads SelectionScene at once. Both back paths call AdsHandler's interstitial setup before
 * leaving.
 */
using UnityEngine;
using System.Collections;

public class FootSelection : MonoBehaviour 
{

	void Start ()
	{
		GameObject.Find ("StarsParticals").renderer.sortingOrder = 20;
		
		// After a 1 s delay, the back button slides to (0, 3) with an elastic ease.
		iTween.MoveTo (GameObject.Find ("BackBtn"), iTween.Hash ("x", 0f, "y", 3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic, "delay", 1f));
	}
	
	void OnBackBtnClick ()
	{
		GameObject.Find("Click").audio.Play();
		
		GameObject.Find ("StarsParticals").particleSystem.Play();
		AdsHandler.Instance.InitializeAdmobInterstitial();
		StartCoroutine ("HandSelectionLoad");
		Debug.Log ("Back To Tha Scene");
	}
	
	IEnumerator HandSelectionLoad ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("SelectionScene");
	}

	void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			AdsHandler.Instance.InitializeAdmobInterstitial();
			Application.LoadLevel("SelectionScene");
		}
	}
	
	/// <summary>
	/// Values 1, 2 and 3 load FootOne, FootTwo and FootThree. Any other value still plays the sound
	/// and particles but loads nothing.
	/// </summary>
	void OnFootClickSelect (int button)
	{
		GameObject.Find ("Click").audio.Play ();
		
		GameObject.Find ("StarsParticals").particleSystem.Play ();

		switch (button) 
		{
		case 1:
			Debug.Log ("Foot One Selected");
			StartCoroutine ("FootOneLoad");
			break;
			
		case 2:
			Debug.Log ("Foot Two Selected");
			StartCoroutine("FootTwoLoad");
			break;
			
		case 3:
			Debug.Log ("Foot Three Selected");
			StartCoroutine("FootThreeLoad");
			break;
		}
	}
	
	IEnumerator FootOneLoad ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("FootOne");
	}
	
	IEnumerator FootTwoLoad ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("FootTwo");
	}
	
	IEnumerator FootThreeLoad ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("FootThree");
	}
	
}
