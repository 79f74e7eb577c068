/*
 * Runs a foot-decorating scene in which nail polish, bracelet and mehndi panels slide in and the
 * chosen items are applied to sprites. Start clears the selection flags held on the shared
 * GameManager instance. Each icon handler and each selection handler checks its flag before
 * acting, so a flag set to true locks that category. A selection handler first stores the item
 * number on GameManager and then calls the matching change method, which reads that stored number
 * back to pick a sprite name.
 */
using UnityEngine;
using System.Collections;

public class FootSceneThree : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("StarsParticals").renderer.sortingOrder=20;
		
		// Clearing these flags on entry unlocks every category. This file never sets them to true,
		// so each check below passes unless another component changes a flag. b_isRingSelected is
		// cleared here but is not read anywhere in this file.
		GameManager.Instance.b_isPolishSelected = false;
		GameManager.Instance.b_isRingSelected = false;
		GameManager.Instance.b_isBressSelected = false;
		GameManager.Instance.b_isMehndiSelected = false;
		
		// Both buttons wait 5 s and then slide in to x = -2.30 and x = 2.30, one on each side.
		iTween.MoveTo(GameObject.Find ("BackBtn"), iTween.Hash( "x", -2.30f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic,"delay",5.0f));
		iTween.MoveTo(GameObject.Find ("NextBtn"), iTween.Hash( "x", 2.30f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic,"delay",5.0f));
	}
	
	void OnBackBtnClick()
	{
		GameObject.Find ("Click").audio.Play ();
		GameObject.Find ("StarsParticals").particleSystem.Play ();
		StartCoroutine ("FootSelectionLoad");
		Debug.Log("Back To Tha Scene");
	}
	
	IEnumerator FootSelectionLoad()
	{
		// The 1.5 s delay lets the click and the stars effect play before FootSelection loads.
		yield return new WaitForSeconds (1.5f);
		
		Application.LoadLevel("FootSelection");
	}
	
	// Update is called once per frame
	void Update ()
	{
		 // Escape skips the click, the stars effect and the delay that the back button uses.
		 if(Input.GetKey(KeyCode.Escape))
		 {
			Application.LoadLevel("FootSelection");
		 }
	}
	
	void NPolishIcon()
	{
		GameObject.Find ("Click").audio.Play ();
		// Acts only while polish is unlocked. The bracelet and mehndi panels start leaving to x =
		// -8 at once, and the polish panel waits 0.5 s before it moves, so the other panels are
		// already moving off when it arrives.
		if(GameManager.Instance.b_isPolishSelected==false)
			{
				iTween.MoveTo(GameObject.Find ("NailPolish"), iTween.Hash( "x",-0.067948344f,"y",0.9331979f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic,"delay",0.5f));
				iTween.MoveTo(GameObject.Find ("Bresslet"), iTween.Hash( "x",-8.0f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic));
				iTween.MoveTo(GameObject.Find ("MehndiObj"), iTween.Hash( "x",-8.0f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic));
			}
	}
	
	void MehndiIcon()
	{
		GameObject.Find ("Click").audio.Play ();
		// Follows the same pattern as NPolishIcon, but the mehndi panel comes in and lands at x =
		// 0.0 instead of the polish panel's x.
		if(GameManager.Instance.b_isMehndiSelected==false)
			{
				iTween.MoveTo(GameObject.Find ("MehndiObj"), iTween.Hash( "x",0.0f,"y",0.9331979f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic,"delay",0.5f));
				iTween.MoveTo(GameObject.Find ("Bresslet"), iTween.Hash( "x",-8.0f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic));
				iTween.MoveTo(GameObject.Find ("NailPolish"), iTween.Hash( "x",-8.0f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic));
			}
	}
	
	void BressIcon()
	{
		GameObject.Find ("Click").audio.Play ();
		// Follows the same pattern, bringing in the bracelet panel while polish and mehndi are
		// pushed to x = -8.
		if(GameManager.Instance.b_isBressSelected==false)
			{
				iTween.MoveTo(GameObject.Find ("Bresslet"), iTween.Hash( "x",0.0f,"y",0.9331979f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic,"delay",0.5f));
				iTween.MoveTo(GameObject.Find ("NailPolish"), iTween.Hash( "x",-8.0f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic));
				iTween.MoveTo(GameObject.Find ("MehndiObj"), iTween.Hash( "x",-8.0f ,"time", 1, "easetype", iTween.EaseType.easeOutElastic));
			}
	}
	
	void NailColorSelected(int pItemNum)
	{
		// The choice must be stored before NailPolishChange runs, because that method reads only
		// GameManager.Instance.i_isNPolish and takes no parameter. While polish is locked, the
		// call is ignored and the earlier colour stays.
		if(GameManager.Instance.b_isPolishSelected==false)
			{
				GameManager.Instance.i_isNPolish=pItemNum;
				NailPolishChange();
			}
	}
	
	void NailPolishChange()
	{
		// Values 1 to 5 pick a prefix (RN, BN, PN, PRN, YN), and each of Nail1 to Nail5 gets the
		// sprite with its own index. For example, 3 gives Nail1 the sprite PN1 and Nail5 the
		// sprite PN5. Each id is looked up by name in that sprite's own Collection. Any other
		// value leaves the nails unchanged, even though i_isNPolish still holds it.
		if (GameManager.Instance.i_isNPolish == 1)
		{
			GameObject.Find ("Nail1").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("RN1"));
			GameObject.Find ("Nail2").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("RN2"));
			GameObject.Find ("Nail3").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("RN3"));
			GameObject.Find ("Nail4").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("RN4"));
			GameObject.Find ("Nail5").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("RN5"));
		}
		else if (GameManager.Instance.i_isNPolish == 2)
		{
			GameObject.Find ("Nail1").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("BN1"));
			GameObject.Find ("Nail2").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("BN2"));
			GameObject.Find ("Nail3").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("BN3"));
			GameObject.Find ("Nail4").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("BN4"));
			GameObject.Find ("Nail5").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("BN5"));
		}
		else if (GameManager.Instance.i_isNPolish == 3)
		{
			GameObject.Find ("Nail1").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PN1"));
			GameObject.Find ("Nail2").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PN2"));
			GameObject.Find ("Nail3").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PN3"));
			GameObject.Find ("Nail4").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PN4"));
			GameObject.Find ("Nail5").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PN5"));
		}
		else if (GameManager.Instance.i_isNPolish == 4)
		{
			GameObject.Find ("Nail1").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PRN1"));
			GameObject.Find ("Nail2").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PRN2"));
			GameObject.Find ("Nail3").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PRN3"));
			GameObject.Find ("Nail4").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PRN4"));
			GameObject.Find ("Nail5").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("PRN5"));
		}
		else if (GameManager.Instance.i_isNPolish == 5)
		{
			GameObject.Find ("Nail1").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail1").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("YN1"));
			GameObject.Find ("Nail2").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail2").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("YN2"));
			GameObject.Find ("Nail3").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail3").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("YN3"));
			GameObject.Find ("Nail4").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail4").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("YN4"));
			GameObject.Find ("Nail5").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Nail5").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("YN5"));
		}
	}
	
	void BressSelected(int pItemNum)
	{
		// Stores the number that BressChange reads back. When b_isBressSelected is true, the call
		// does nothing and the previous bracelet stays.
		if(GameManager.Instance.b_isBressSelected==false)
			{
				GameManager.Instance.i_isBress=pItemNum;
				BressChange();
			}
	}
	
	void BressChange()
	{
		// Values 1 to 4 map to sprites B-1 to B-4 on the object named Bress, not on the Bresslet
		// panel. For example, 2 shows B-2, and any other value changes nothing.
		if (GameManager.Instance.i_isBress == 1)
		{
			GameObject.Find ("Bress").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("B-1"));
		}
		else if (GameManager.Instance.i_isBress == 2)
		{
			GameObject.Find ("Bress").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("B-2"));
		}
		else if (GameManager.Instance.i_isBress == 3)
		{
			GameObject.Find ("Bress").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("B-3"));
		}
		else if (GameManager.Instance.i_isBress == 4)
		{
			GameObject.Find ("Bress").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("Bress").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("B-4"));
		}
	}
	
	void MehndiSelected(int pItemNum)
	{
		// Stores the number for MehndiChange, and only while mehndi is unlocked.
		if(GameManager.Instance.b_isMehndiSelected==false)
			{
				GameManager.Instance.i_isMehndi=pItemNum;
				MehndiChange();
			}
	}
	
	void MehndiChange()
	{
		// Values 1 to 4 select mehndi1 to mehndi4 on EmptyMehndi. For example, 4 shows mehndi4,
		// and values outside 1 to 4 leave the current sprite in place.
		if (GameManager.Instance.i_isMehndi == 1)
		{
			GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("mehndi1"));
		}
		else if (GameManager.Instance.i_isMehndi == 2)
		{
			GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("mehndi2"));
		}
		else if (GameManager.Instance.i_isMehndi == 3)
		{
			GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("mehndi3"));
		}
		else if (GameManager.Instance.i_isMehndi == 4)
		{
			GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().SetSprite (GameObject.Find ("EmptyMehndi").GetComponent<tk2dSprite>().Collection.GetSpriteIdByName ("mehndi4"));
		}
	}
}
