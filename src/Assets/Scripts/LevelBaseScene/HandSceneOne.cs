/*
 * Runs a hand-care scene as four steps in order: spray, cream, shower, towel. Four flags on
 * GameManager.Instance record which steps are done. Each button handler animates its tool only
 * when all earlier flags are set and its own is not. It then sets its flag and destroys its
 * tk2dButton so it cannot fire again. Start resets the flags, disables the later buttons, hides
 * the cream and water-drop layers by zeroing their alpha, and shows a Chartboost ad through
 * AdsHandler.
 */
using UnityEngine;
using System.Collections;

public class HandSceneOne : MonoBehaviour  
{

	void Start ()
	{
		GameObject.Find ("StarsParticals").renderer.sortingOrder = 20;
		// WaterParticles gets 15 here and 10 again below, and the later value is the one that
		// stays.
		GameObject.Find ("WaterParticles").renderer.sortingOrder = 15;

		// The flags live on the shared GameManager, so they are reset here to keep flags left from
		// an earlier visit from skipping steps.
		GameManager.Instance.b_isSpray = false;
		GameManager.Instance.b_isCream = false;
		GameManager.Instance.b_isShower = false;
		GameManager.Instance.b_isTowel = false;

		// The later tools' buttons start disabled; this method leaves only the cleaner icon's
		// button untouched.
		GameObject.Find ("CreamIcon").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("ShowerIcon").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("TowelIcon").GetComponent<tk2dButton> ().enabled = false;

		GameObject.Find ("SprayParticles").renderer.sortingOrder = 9;
		GameObject.Find ("WaterParticles").renderer.sortingOrder = 10;
		GameObject.Find ("WaterParticles02").renderer.sortingOrder = 10;

		iTween.ScaleTo (GameObject.Find ("CleanerIcon"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 0.9f), "speed", 0.5f, "looptype", iTween.LoopType.pingPong));

		// Alpha 0 makes these layers invisible while keeping them in the scene.
		GameObject.Find ("CreamLayer").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		GameObject.Find ("WhaterDrop").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		AdsHandler.Instance.ShowChartboost();
	}
	
	void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("HandSelection");
		}
	}

	void SuprayBtn()
	{
		GameObject.Find ("Click").audio.Play();
		
		// The spray step animates only when no step has been done yet.
		if (GameManager.Instance.b_isSpray == false && GameManager.Instance.b_isCream == false && GameManager.Instance.b_isShower == false && GameManager.Instance.b_isTowel == false)
		{
			iTween.MoveTo (GameObject.Find ("Cleaner"), iTween.Hash ("x", -2f, "y", 2.5f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.ScaleTo (GameObject.Find ("CleanerIcon"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 0f, "easetype", iTween.EaseType.linear));
		}

		// The flag is set and the button removed even when the guard fails, so an out-of-order
		// press marks the step done without its animation.
		GameManager.Instance.b_isSpray = true;
		Destroy (GameObject.Find ("CleanerIcon").GetComponent<tk2dButton>());
	}

	void CreamBtn()
	{
		GameObject.Find ("Click").audio.Play();
		// Cream requires the spray step done and the later steps not done.
		if (GameManager.Instance.b_isSpray == true && GameManager.Instance.b_isCream == false && GameManager.Instance.b_isShower == false && GameManager.Instance.b_isTowel == false)
		{
			iTween.MoveTo (GameObject.Find ("CreamEmptyLayer"), iTween.Hash ("x", 0f, "y", -2.1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.ScaleTo (GameObject.Find ("CreamIcon"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 0f, "easetype", iTween.EaseType.linear));
		}

		GameManager.Instance.b_isCream = true;
		Destroy (GameObject.Find ("CreamIcon").GetComponent<tk2dButton>());
	}
	
	void ShowerBtn()
	{
		GameObject.Find ("Click").audio.Play();
		
		if (GameManager.Instance.b_isSpray == true && GameManager.Instance.b_isCream == true && GameManager.Instance.b_isShower == false && GameManager.Instance.b_isTowel == false)
		{
			// Starts the water particles and the shower sound, then slides Shower to (0, 0.87).
			GameObject.Find ("WaterParticles").particleSystem.Play();
			GameObject.Find ("ShowerSound").audio.Play();
			iTween.MoveTo (GameObject.Find ("Shower"), iTween.Hash ("x", 0f, "y", 0.87f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.ScaleTo (GameObject.Find ("ShowerIcon"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 0f, "easetype", iTween.EaseType.linear));
			GameObject.Find ("WaterParticles").particleSystem.Play();
		}
		
		GameManager.Instance.b_isShower = true;
		Destroy (GameObject.Find ("ShowerIcon").GetComponent<tk2dButton>());
		
	}

	void TowelBtn()
	{
		GameObject.Find ("Click").audio.Play();
		
		// Towel requires all three earlier steps. It is the last step, and this method chains
		// nothing after it.
		if (GameManager.Instance.b_isSpray == true && GameManager.Instance.b_isCream == true && GameManager.Instance.b_isShower == true && GameManager.Instance.b_isTowel == false)
		{
			iTween.MoveTo (GameObject.Find ("Towel"), iTween.Hash ("x", -1f, "y", 2.5f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.ScaleTo (GameObject.Find ("TowelIcon"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 0f, "easetype", iTween.EaseType.linear));
		}
		
		GameManager.Instance.b_isTowel = true;
		Destroy (GameObject.Find ("TowelIcon").GetComponent<tk2dButton>());	 
	}

	void BackButton()
	{
		GameObject.Find("Click").audio.Play();
		
		GameObject.Find ("StarsParticals").particleSystem.Play();

		// Waits 1.5 s, then loads HandSelection, which Escape loads at once.
		StartCoroutine ("HandSelectionLoad");
		
		Debug.Log ("Back Button Pressed");
	}

	IEnumerator HandSelectionLoad ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("HandSelection");
	}
}
