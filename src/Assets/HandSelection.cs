/*
 * Hand-choice scene: the back button plays a click and stars, requests an interstitial and returns
 * to SelectionScene after 1.5 seconds, and each hand button loads HandOne, HandTwo or HandThree
 * after the same delay.
 */
using System.Collections;
using UnityEngine;

public class HandSelection : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameObject.Find("StarsParticals").renderer.sortingOrder = 20;

		// Drops the back button into place one second after the scene opens.
		iTween.MoveTo(GameObject.Find("BackBtn"),iTween.Hash(
					"x", 2.3f,
					"y",  2.5f,
					"time", 1f,
					"easetype", iTween.EaseType.easeOutElastic,
					"delay",1f));

	}

	void OnBackBtnClick()
	{
		GameObject.Find("Click").audio.Play();
		GameObject.Find("StarsParticals").particleSystem.Play();

		AdsHandler.Instance.InitializeAdmobInterstitial();
		StartCoroutine("HandSelectionLoad");
		Debug.Log("Back To Tha Scene");
	}

	IEnumerator HandSelectionLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("SelectionScene");
	}

	// Update is called once per frame
	void Update () 
	{
		if( Input.GetKey(KeyCode.Escape) ) 
		{
			// Escape requests an ad and loads at once, skipping the delay and feedback the back
			// button gives.
			AdsHandler.Instance.InitializeAdmobInterstitial();
			Application.LoadLevel("SelectionScene");
		}

	}

	void OnHandClickSelect(int button)
	{
		GameObject.Find("Click").audio.Play();
		GameObject.Find("StarsParticals").particleSystem.Play();

		// Values other than 1, 2 or 3 still play the click and stars but load nothing.
		switch(button)
		{
			case 1:
				Debug.Log("Hand One Selected");
				StartCoroutine("HandOneLoad");
				break;
			case 2:
				Debug.Log("Hand Two Selected");
				StartCoroutine("HandTwoLoad");
				break;
			case 3:
				Debug.Log("Hand Three Selected");
				StartCoroutine("HandThreeLoad");
				break;
		}
	}

	IEnumerator HandOneLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("HandOne");
	}

	IEnumerator HandTwoLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("HandTwo");
	}

	IEnumerator HandThreeLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("HandThree");
	}

}
