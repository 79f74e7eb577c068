/*
 * Hand-or-foot choice scene: two labels and the hand and foot pictures animate in one after
 * another, and each button shows an interstitial, requests the next one and loads HandSelection or
 * FootSelection after 1.5 seconds.
 */
using System.Collections;
using UnityEngine;

public class SelectionScene : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameObject.Find("StarsParticals").renderer.sortingOrder = 20;

		// Arrival order by delay: Text01 at 0.5 s, Hand at 1.5 s, Text02 at 2.5 s, Foot at 3 s.
		iTween.MoveTo(GameObject.Find("Text01"),iTween.Hash(
					"x", -1f,
					"y",  3f,
					"time", 1.5f,
					"easetype", iTween.EaseType.easeOutElastic,
					"delay",0.5f));

		iTween.MoveTo(GameObject.Find("Text02"),iTween.Hash(
					"x", -1f,
					"y",  -1.5f,
					"time", 1.5f,
					"easetype", iTween.EaseType.easeOutElastic,
					"delay",2.5f));

		iTween.MoveTo(GameObject.Find("Hand"),iTween.Hash(
					"x", 0.8f,
					"y",  1.5f,
					"time", 0.3f,
					"easetype", iTween.EaseType.linear,
					"delay",1.5f));

		iTween.MoveTo(GameObject.Find("Foot"),iTween.Hash(
					"x", -1f,
					"y",  -3.5f,
					"time", 0.3f,
					"easetype", iTween.EaseType.linear,
					"delay",3f));
	}

	// Update is called once per frame
	void Update () 
	{
		// Escape loads MainMenu at once, with no delay or ad call.
		if( Input.GetKey(KeyCode.Escape) ) 
		{
			Application.LoadLevel("MainMenu");
		}

	}

	void OnButtonClick(int button)
	{
		// The interstitial is shown before anything else, then each branch requests a new one;
		// other values only show the ad and play feedback.
		AdsHandler.Instance.ShowAdmobInterstitial();
		GameObject.Find("Click").audio.Play();
		GameObject.Find("StarsParticals").particleSystem.Play();

		switch(button)
		{
			case 1:
				Debug.Log("Hand Selection");
				AdsHandler.Instance.InitializeAdmobInterstitial();
				StartCoroutine("HandSelectionLoad");
				break;
			case 2:
				Debug.Log("Foot Selection");
				AdsHandler.Instance.InitializeAdmobInterstitial();
				StartCoroutine("FootSelectionLoad");
				break;
		}
	}

	IEnumerator HandSelectionLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("HandSelection");
	}
	

	IEnumerator FootSelectionLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("FootSelection");
	}

}
