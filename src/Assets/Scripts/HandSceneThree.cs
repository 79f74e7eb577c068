/*
 * Drives a Unity scene for choosing four kinds of decoration, each shown as a panel that slides
 * into view, with item picks that swap tk2d sprites on named scene objects. Start resets the four
 * selection flags in the GameManager singleton and animates two buttons in. Each icon handler
 * slides its panel in and pushes the other three off to the left. Each item handler stores the
 * chosen number in GameManager and then redraws the sprites from that stored value. Back
 * navigation waits briefly, loads the "HandSelection" scene and shows an ad if one is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System.Collections;

/// <summary>
/// Every scene object is looked up by name with GameObject.Find on each call, so renaming an object
/// in the scene breaks the handler that uses it with a NullReferenceException.
/// </summary>
public class HandSceneThree : MonoBehaviour {
	
	
	/// <summary>
	/// Runs once when the scene starts, before any of the handlers below respond.
	/// </summary>
	void Start () {
		
		// A sorting order of 20 draws the star particles above renderers with a lower order in the
		// same sorting layer.
		GameObject.Find("StarsParticals").renderer.sortingOrder = 20;
		// Clearing all four flags lets every category guard below accept picks in this visit.
		GameManager.Instance.b_isPolishSelected =false;
		GameManager.Instance.b_isRingSelected =false;
		GameManager.Instance.b_isBressSelected =false;
		GameManager.Instance.b_isMehndiSelected =false;
		// Both buttons wait 5 seconds, then take 1 second to reach x = ±2.52, overshooting and
		// settling because of the elastic ease.
		iTween.MoveTo(GameObject.Find("BackBtn"),iTween.Hash("x",-2.52f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"delay",5f));
		iTween.MoveTo(GameObject.Find("NextBtnH"),iTween.Hash("x",2.52f,"time",1f,"easetype",iTween.EaseType.easeOutElastic,"delay",5f));
	}
	/// <summary>
	/// Plays the click sound and star burst first, then leaves the scene after the coroutine's
	/// delay.
	/// </summary>
	void OnBackBtnClick()
	{
		GameObject.Find("Click").audio.Play();
		GameObject.Find("StarsParticals").particleSystem.Play();
		// The coroutine is started by its string name, so renaming HandSelectionLoad would stop it
		// from being found.
		StartCoroutine("HandSelectionLoad");
		Debug.Log("Back To Tha Scene");
	}

	IEnumerator HandSelectionLoad()
	{
		// The 1.5 second wait gives the click sound and particles time to play before the scene
		// changes.
		yield return new WaitForSeconds(1.5f);
		// LoadLevel finishes at the end of the frame, so the ad check below still runs in this
		// scene.
		Application.LoadLevel("HandSelection");
		// Show is called only when an ad is ready, so with no ad loaded the scene change happens
		// without one.
		if(Advertisement.IsReady())
		{
			Advertisement.Show();
		}
	}
	// Update is called once per frame
	void Update () {
		// GetKey is true on every frame while Escape is held, and on Android the back button
		// reports as Escape.
		if(Input.GetKey(KeyCode.Escape))
		{
			AdsHandler.Instance.InitializeAdmobInterstitial();
			Application.LoadLevel("HandSelection");
		}
	
	}



	/// <summary>
	/// Brings in the first category's panel, unless its flag is already set.
	/// </summary>
	void NPolishIcon()
	{
		// Once b_isPolishSelected is true, both this icon and NailColorSelected ignore input.
		if(!GameManager.Instance.b_isPolishSelected)
		{
			GameObject.Find("Click").audio.Play();

			// The chosen panel moves to (3, -0.69) after a 0.5 second delay, while the other three
			// start moving to x = -8 at once. The outgoing panels are therefore already leaving
			// before the incoming one begins.
			iTween.MoveTo(GameObject.Find("NailPolish"),iTween.Hash("x",3f,"y",-0.69f,"time",1,"easetype",iTween.EaseType.easeOutElastic,"delay",0.5f));
			// Only x is given, so each outgoing panel keeps its current y.
			iTween.MoveTo(GameObject.Find("Rings"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("Bresslet"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("MehndiObj"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));

		}
	}
	/// <summary>
	/// Same pattern as NPolishIcon for "Rings": it moves in and the other three panels move out.
	/// </summary>
	void RingsIcon()
	{
		if(!GameManager.Instance.b_isRingSelected)
		{
			GameObject.Find("Click").audio.Play();

			iTween.MoveTo(GameObject.Find("Rings"),iTween.Hash("x",3f,"y",-0.69f,"time",1,"easetype",iTween.EaseType.easeOutElastic,"delay",0.5f));
			iTween.MoveTo(GameObject.Find("NailPolish"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("Bresslet"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("MehndiObj"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
		}
	}
	/// <summary>
	/// Same pattern for "Bresslet", guarded by b_isBressSelected.
	/// </summary>
	void BressIcon()
	{
		if(!GameManager.Instance.b_isBressSelected)
		{
			GameObject.Find("Click").audio.Play();

			iTween.MoveTo(GameObject.Find("Bresslet"),iTween.Hash("x",3f,"y",-0.69f,"time",1,"easetype",iTween.EaseType.easeOutElastic,"delay",0.5f));
			iTween.MoveTo(GameObject.Find("Rings"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("NailPolish"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("MehndiObj"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
		}
	}
	
	/// <summary>
	/// Same pattern for "MehndiObj", guarded by b_isMehndiSelected.
	/// </summary>
	void MehndiIcon()
	{
		if(!GameManager.Instance.b_isMehndiSelected)
		{
			GameObject.Find("Click").audio.Play();

			iTween.MoveTo(GameObject.Find("MehndiObj"),iTween.Hash("x",3f,"y",-0.69f,"time",1,"easetype",iTween.EaseType.easeOutElastic,"delay",0.5f));
			iTween.MoveTo(GameObject.Find("Rings"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("Bresslet"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
			iTween.MoveTo(GameObject.Find("NailPolish"),iTween.Hash("x",-8f,"time",1,"easetype",iTween.EaseType.easeOutElastic));
		}
	}
	/// <summary>
	/// Stores the picked item number in GameManager and redraws the five nail sprites from it.
	/// </summary>
	void NailColorSelected(int pItemNum)
	{
		// The value is stored before NailPolishChange runs, because that method reads GameManager
		// rather than its argument.
		if(!GameManager.Instance.b_isPolishSelected)
		{
			GameManager.Instance.i_isNPolish =pItemNum;
			NailPolishChange();
		}
	}
	/// <summary>
	/// Maps i_isNPolish from 1 to 5 onto one sprite-name prefix and sets Nail1..Nail5 to that
	/// prefix plus 1..5. For example, 3 gives NP1..NP5. Any other value, including 0, leaves the
	/// sprites as they are.
	/// </summary>
	void NailPolishChange()
	{
		// Each branch looks up the sprite id by name in the sprite's own collection, so each name
		// must exist in the collection used by that object.
		if(GameManager.Instance.i_isNPolish ==1)
		{
			GameObject.Find("Nail1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NR1"));
			
			GameObject.Find("Nail2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NR2"));
			
			GameObject.Find("Nail3").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NR3"));
			
			GameObject.Find("Nail4").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NR4"));
			
			GameObject.Find("Nail5").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NR5"));
		}
		else if(GameManager.Instance.i_isNPolish ==2)
		{
			GameObject.Find("Nail1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NB1"));
			
			GameObject.Find("Nail2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NB2"));
			
			GameObject.Find("Nail3").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NB3"));
			
			GameObject.Find("Nail4").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NB4"));
			
			GameObject.Find("Nail5").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NB5"));
		}
		else  if(GameManager.Instance.i_isNPolish ==3)
		{
			GameObject.Find("Nail1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NP1"));
			
			GameObject.Find("Nail2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NP2"));
			
			GameObject.Find("Nail3").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NP3"));
			
			GameObject.Find("Nail4").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NP4"));
			
			GameObject.Find("Nail5").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NP5"));
		}
		else  if(GameManager.Instance.i_isNPolish ==4)
		{
			GameObject.Find("Nail1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NY1"));
			
			GameObject.Find("Nail2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NY2"));
			
			GameObject.Find("Nail3").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NY3"));
			
			GameObject.Find("Nail4").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NY4"));
			
			GameObject.Find("Nail5").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NY5"));
		}
		else  if(GameManager.Instance.i_isNPolish ==5)
		{
			GameObject.Find("Nail1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NPr1"));
			
			GameObject.Find("Nail2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NPr2"));
			
			GameObject.Find("Nail3").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NPr3"));
			
			GameObject.Find("Nail4").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NPr4"));
			
			GameObject.Find("Nail5").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("NPr5"));
		}

	}

	/// <summary>
	/// Stores the ring pick and redraws Ring1 and Ring2, but only while b_isRingSelected is false.
	/// </summary>
	void RingSelected(int pItemNum)
	{
		if(!GameManager.Instance.b_isRingSelected)
		{
			GameManager.Instance.i_isRing =pItemNum;
			RingsChange();
		}
	}
	/// <summary>
	/// The number runs opposite to the sprite names: 1 selects R5-1 and R5-2, while 5 selects R1-1
	/// and R1-2. Values outside 1..5 change nothing.
	/// </summary>
	void RingsChange()
	{
		// The same item pair is always applied to both objects, with suffix -1 on Ring1 and -2 on
		// Ring2.
		if(GameManager.Instance.i_isRing ==1)
		{
			GameObject.Find("Ring1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R5-1"));
			
			GameObject.Find("Ring2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R5-2"));
		
		}
		else if(GameManager.Instance.i_isRing ==2)
		{
			GameObject.Find("Ring1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R4-1"));
			
			GameObject.Find("Ring2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R4-2"));
			
		}
		else  if(GameManager.Instance.i_isRing ==3)
		{
			GameObject.Find("Ring1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R3-1"));
			
			GameObject.Find("Ring2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R3-2"));
		}
		else  if(GameManager.Instance.i_isRing ==4)
		{
			GameObject.Find("Ring1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R2-1"));
			
			GameObject.Find("Ring2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R2-2"));
		}
		else  if(GameManager.Instance.i_isRing ==5)
		{
			GameObject.Find("Ring1").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R1-1"));
			
			GameObject.Find("Ring2").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Ring2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("R1-2"));
		}
		
	}
	
	/// <summary>
	/// Stores the pick in i_isBress and redraws the single "Bress" sprite, unless b_isBressSelected
	/// is set.
	/// </summary>
	void BressSelected(int pItemNum)
	{
		if(!GameManager.Instance.b_isBressSelected)
		{
			GameManager.Instance.i_isBress =pItemNum;
			BressChange();
		}
	}
	/// <summary>
	/// Sprite names are offset by one from the number: 1 gives B-2 and 4 gives B-5. Values outside
	/// 1..4 leave the sprite unchanged.
	/// </summary>
	void BressChange()
	{
		// No number here selects a sprite named B-1.
		if(GameManager.Instance.i_isBress ==1)
		{
			GameObject.Find("Bress").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("B-2"));
			
		}
		else  if(GameManager.Instance.i_isBress ==2)
		{
			GameObject.Find("Bress").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("B-3"));
			
		}
		else  if(GameManager.Instance.i_isBress ==3)
		{
			GameObject.Find("Bress").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("B-4"));
			
		}
		else  if(GameManager.Instance.i_isBress ==4)
		{
			GameObject.Find("Bress").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("B-5"));
		}
	
	}
	/// <summary>
	/// Stores the pick in i_isMehndi and redraws the "Mehndi" sprite, unless b_isMehndiSelected is
	/// set.
	/// </summary>
	void MehndiSelected(int pItemNum)
	{
		if(!GameManager.Instance.b_isMehndiSelected)
		{
			GameManager.Instance.i_isMehndi =pItemNum;
			MehndiChange();
		}
	}
	/// <summary>
	/// The number maps in reverse onto sprite names: n gives mehndi(5 - n), so 1 gives mehndi4 and
	/// 4 gives mehndi1. Other values change nothing.
	/// </summary>
	void MehndiChange()
	{
		if(GameManager.Instance.i_isMehndi ==1)
		{
			GameObject.Find("Mehndi").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Mehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mehndi4"));
			
		}
		else  if(GameManager.Instance.i_isMehndi ==2)
		{
			GameObject.Find("Mehndi").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Mehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mehndi3"));
			
		}
		else  if(GameManager.Instance.i_isMehndi ==3)
		{
			GameObject.Find("Mehndi").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Mehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mehndi2"));
			
		}
		else  if(GameManager.Instance.i_isMehndi ==4)
		{
			GameObject.Find("Mehndi").GetComponent<tk2dSprite>().SetSprite( GameObject.Find("Mehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName("mehndi1"));
			
		}

	}
}
