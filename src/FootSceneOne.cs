/*
 * Runs a foot-care scene. Start hides the water drops and cream layers, disables the towel, cream
 * and tube buttons, sets the particle draw order and starts a pulsing shower icon. Each handler
 * plays a click or effect and slides a prop into view with an elastic iTween move. CreamTubeBtn
 * hands off to CreamTubeBack through the tween's completion callback. The back button and Escape
 * both return to the FootSelection level.
 */
using UnityEngine;
using System.Collections;

public class FootSceneOne : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// These three buttons start disabled, and this file never turns them back on.
		GameObject.Find ("TowelIcon").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("CreamIcon").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find ("TubeIcon").GetComponent<tk2dButton>().enabled=false;
		
		// Stars at sorting order 20 draw over the three water particle systems at order 10.
		GameObject.Find ("StarsParticals").renderer.sortingOrder=20;
		
		GameObject.Find ("WaterParticles").renderer.sortingOrder=10;
		GameObject.Find ("WaterParticles02").renderer.sortingOrder=10;
		GameObject.Find ("WaterParticles03").renderer.sortingOrder=10;
		
		// A white tint with alpha 0 hides the drops and cream layers but keeps their sprite
		// colours, so only alpha has to rise to show them.
		GameObject.Find ("WhaterDrop1").GetComponent<tk2dSprite>().color=new Color (1.0f,1.0f,1.0f,0.0f);
		GameObject.Find ("WhaterDrop2").GetComponent<tk2dSprite>().color=new Color (1.0f,1.0f,1.0f,0.0f);
		
		GameObject.Find ("CreamLayerL").GetComponent<tk2dSprite>().color=new Color (1.0f,1.0f,1.0f,0.0f);
		GameObject.Find ("CreamLayerR").GetComponent<tk2dSprite>().color=new Color (1.0f,1.0f,1.0f,0.0f);
		
		GameObject.Find ("CreamLayerLT").GetComponent<tk2dSprite>().color=new Color (1.0f,1.0f,1.0f,0.0f);
		GameObject.Find ("CreamLayerRT").GetComponent<tk2dSprite>().color=new Color (1.0f,1.0f,1.0f,0.0f);
		
		// Scales the shower icon to 0.9 and back in an endless ping-pong loop, which gives a
		// pulsing effect.
		iTween.ScaleTo(GameObject.Find ("ShowerIcon"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 0.9f), "speed", 2.0f,"looptype",iTween.LoopType.pingPong));
	
		AdsHandler.Instance.ShowChartboost();
}

	// Update is called once per frame
	void Update ()
	{
		// Escape leaves at once, without the click, the stars effect or the 1.5 s wait that
		// OnBackBtnClick uses.
		if(Input.GetKey(KeyCode.Escape))
		 {
			Application.LoadLevel("FootSelection");
		 }
	}
	
	void ShowerBtn()
	{
		GameObject.Find ("Click").audio.Play ();
		GameObject.Find ("WaterParticles").particleSystem.Play();
		GameObject.Find ("ShowerSound").audio.Play ();
		// The shower eases to the origin over 1 s, with an elastic overshoot.
		iTween.MoveTo(GameObject.Find ("Shower"), iTween.Hash( "x", 0.0f,"y",0.0f,"time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find ("ShowerIcon"), iTween.Hash ("scale", new Vector3 (1.0f, 1.0f, 1.0f), "speed", 0.0f,"easetype",iTween.EaseType.linear));
	}
	
	void TowelBtn()
	{
		iTween.ScaleTo(GameObject.Find ("TowelIcon"), iTween.Hash ("scale", new Vector3 (1.0f, 1.0f, 1.0f), "speed", 0.0f,"easetype",iTween.EaseType.linear));
		iTween.MoveTo(GameObject.Find ("Towel"), iTween.Hash( "x", -1.0f,"y",0.0f,"time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
		GameObject.Find ("Click").audio.Play ();
	}
	
	void CreamIconBtn()
	{
		GameObject.Find ("Click").audio.Play ();
		iTween.MoveTo(GameObject.Find ("EmptyLayer1"), iTween.Hash( "x", -1.07f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find ("CreamIcon"), iTween.Hash ("scale", new Vector3 (1.0f, 1.0f, 1.0f), "speed", 0.0f,"easetype",iTween.EaseType.linear));
		
	}
	
	void TubeIconBtn()
	{
		GameObject.Find ("Click").audio.Play ();
		iTween.MoveTo(GameObject.Find ("Tube"), iTween.Hash( "x", -1.33f,"y",-0.59f,"time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(GameObject.Find ("TubeIcon"), iTween.Hash ("scale", new Vector3 (1.0f, 1.0f, 1.0f), "speed", 0.0f,"easetype",iTween.EaseType.linear));
	}
	
	void CreamTubeBtn()
	{
		// Grows the splash to full scale over 2 s. The completion callback then runs CreamTubeBack
		// on this object, so the tube pulls away only after the splash has finished.
		iTween.ScaleTo(GameObject.Find ("CreamSplash"), iTween.Hash ("scale", new Vector3 (1.0f, 1.0f, 1.0f),"time",2.0f,"easetype",iTween.EaseType.linear,"onComplete","CreamTubeBack","OnCompleteTarget",gameObject));		
	}
	
	 void CreamTubeBack()
	{
		// Only x is given, so the tube slides left to x = -6 and keeps its current y.
		iTween.MoveTo(GameObject.Find ("Tube"), iTween.Hash("x",-6.0f,"time", 1.0f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	void OnBackBtnClick()
	{
		GameObject.Find ("Click").audio.Play ();
		GameObject.Find ("StarsParticals").particleSystem.Play ();
		StartCoroutine ("FootSelectionLoad");
		Debug.Log("Back Button Pressed");
	}
	
	IEnumerator FootSelectionLoad()
	{
		// The 1.5 s wait lets the click and the stars particles play before the level is replaced.
		yield return new WaitForSeconds (1.5f);
		
		Application.LoadLevel("FootSelection");
	}
}
