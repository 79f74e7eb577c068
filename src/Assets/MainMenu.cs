/*
 * Plays the background music and animates the title, hand, foot and two pulsing buttons into place
 * on a staggered schedule. Button 1 loads SelectionScene after 1.5 seconds; button 2 opens a store
 * page in the browser.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		GameObject.Find("StarsParticals").renderer.sortingOrder = 20;

		GameObject.Find("BgSound").audio.Play();

		// Timing: the title moves first over 2 s, the hand and foot start at 1 s, and both buttons
		// start at 1.5 s, so everything is in place by about 3.5 s.
		iTween.MoveTo(GameObject.Find("Text1"),iTween.Hash(
					"x", -0.3325843f,
					"y", 2.588093f,
					"time", 2f,
					"easetype", iTween.EaseType.easeOutElastic));

		iTween.MoveTo(GameObject.Find("Hand"),iTween.Hash(
					"x", 1.133141f,
					"y", -0.1447563f,
					"time", 1f,
					"easetype", iTween.EaseType.linear,
					"delay",1f));


		iTween.MoveTo(GameObject.Find("Foot"),iTween.Hash(
					"x", -0.6f,
					"y", -3.467765f,
					"time", 1f,
					"easetype", iTween.EaseType.linear,
					"delay",1f));

		iTween.MoveTo(GameObject.Find("PlayBtn"),iTween.Hash(
					"x", 2.31811f,
					"y", 1.38583f,
					"time", 2f,
					"easetype", iTween.EaseType.easeOutElastic,
					"delay",1.5f));

		// The pulse loops from the start, including while the button is still moving in.
		iTween.ScaleTo(GameObject.Find("PlayBtn"),iTween.Hash(
					"scale",new Vector3(0.9f,0.9f,0.9f),
					"speed",0.5f,
					"looptype",iTween.LoopType.pingPong));

		iTween.MoveTo(GameObject.Find("MoreBtn"),iTween.Hash(
					"x", -2.023623f,
					"y", -2.041731f,
					"time", 2f,
					"easetype", iTween.EaseType.easeOutElastic,
					"delay",1.5f));

		iTween.ScaleTo(GameObject.Find("MoreBtn"),iTween.Hash(
					"scale",new Vector3(0.9f,0.9f,0.9f),
					"speed",0.5f,
					"looptype",iTween.LoopType.pingPong));
	}


	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnButtonClick(int button)
	{
		GameObject.Find("Click").audio.Play();
		GameObject.Find("StarsParticals").particleSystem.Play();

		// Any other button value only plays the click and stars.
		switch(button)
		{
			case 1:
				StartCoroutine("SelectionSceneLoad");
				Debug.Log("Play Button");
				break;
			case 2:
				Debug.Log("Rate Us Button");
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				break;
		}
	}

	IEnumerator SelectionSceneLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("SelectionScene");
	}
}
