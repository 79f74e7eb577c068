/*
 * Drives a foot-care scene as a fixed chain of tweened tool animations: a clipper pass over five
 * nails, then a straightener, then a cutter pass over five nails, then a back button. Button
 * handlers start each tool. iTween onComplete callbacks, named by string and sent back to this
 * object, link each step to the next, so the chain only holds if those strings match the method
 * names exactly. For each nail, a tool makes a short move, the nail's dust or clipping drops to y
 * = -5, and a Post method parks that tool and places the next one. Every object is looked up by
 * name with GameObject.Find on each call, so each named object must exist in the scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class FootSceneTwo : MonoBehaviour 
{
	void Awake ()
	{
		
		// Unity Ads is initialized only on platforms it reports as supported; the false argument
		// leaves test mode off.
		if (Advertisement.isSupported) {
			Advertisement.Initialize ("YOUR_UNITY_ADS_GAME_ID", false);
		} else {
			Debug.Log ("Platform not supported");
		}
	}

	void Start ()
	{
		// Stars get sorting order 20 and the five straightener particle systems get 10, so the
		// stars draw above them.
		GameObject.Find ("StarsParticals").renderer.sortingOrder = 20;
		GameObject.Find ("StraightnerParticles1").renderer.sortingOrder = 10;
		GameObject.Find ("StraightnerParticles2").renderer.sortingOrder = 10;
		GameObject.Find ("StraightnerParticles3").renderer.sortingOrder = 10;
		GameObject.Find ("StraightnerParticles4").renderer.sortingOrder = 10;
		GameObject.Find ("StraightnerParticles5").renderer.sortingOrder = 10;
		
		// The clipper icon pulses between its current scale and 0.9 in a ping-pong loop until
		// CliperIconCall sets it back to 1.
		iTween.ScaleTo (GameObject.Find ("CliperIcon"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 0.9f), "speed", 0.5f, "looptype", iTween.LoopType.pingPong));
	}

	void Update()
	{
		// Escape loads the foot selection scene at once, without the 1.5 s wait that the back
		// button uses.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("FootSelection");
		}
	}

	/// <summary>
	/// Starts the clipper step by playing the click, setting the pulsing icon back to scale 1 and
	/// bringing Cliper1 in with an elastic ease.
	/// </summary>
	void CliperIconCall ()
	{
		GameObject.Find ("Click").audio.Play ();
		iTween.ScaleTo (GameObject.Find ("CliperIcon"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Cliper1"), iTween.Hash ("x", -0.4804718f, "y", 1.470902f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	void CliperFun01 ()
	{
		// Each CliperFunN follows the same pattern: a 0.5 s linear nudge of CliperN whose
		// completion drops NailDustN. Here Cliper1 goes from (-0.48, 1.47), where CliperIconCall
		// left it, to (-0.77, 1.54).
		iTween.MoveTo (GameObject.Find ("Cliper1"), iTween.Hash ("x", -0.7745061f, "y", 1.540086f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "NailDust01Down", "OnCompleteTarget", gameObject));
	}

	void NailDust01Down ()
	{
		// The dust falls to y = -5 over 0.5 s, keeping its x, and then CliperPost02 hands over to
		// the next clipper.
		iTween.MoveTo (GameObject.Find ("NailDust01"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "CliperPost02", "OnCompleteTarget", gameObject));
	}

	void CliperPost02 ()
	{
		// These are instant position sets, not tweens: Cliper1 is parked at x = -5 and Cliper2 is
		// placed at its start point, where it stays until CliperFun02 runs.
		GameObject.Find ("Cliper1").transform.position = new Vector2 (-5f, -1.77f);
		GameObject.Find ("Cliper2").transform.position = new Vector2 (0.1767812f, 1.488198f);
	}

	void CliperFun02 ()
	{
		// Same pattern for the second nail, continuing through NailDust02Down and CliperPost03.
		iTween.MoveTo (GameObject.Find ("Cliper2"), iTween.Hash ("x", -0.08266079f, "y", 1.591974f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "NailDust02Down", "OnCompleteTarget", gameObject));
	}

	void NailDust02Down ()
	{
		iTween.MoveTo (GameObject.Find ("NailDust02"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "CliperPost03", "OnCompleteTarget", gameObject));
	}

	void CliperPost03 ()
	{
		GameObject.Find ("Cliper2").transform.position = new Vector2 (-5f, 0.7154875f);
		GameObject.Find ("Cliper3").transform.position = new Vector2 (0.6091846f, 1.384421f);
	}

	void CliperFun03 ()
	{
		iTween.MoveTo (GameObject.Find ("Cliper3"), iTween.Hash ("x", 0.418927f, "y", 1.419013f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "NailDust03Down", "OnCompleteTarget", gameObject));
	}

	void NailDust03Down ()
	{
		iTween.MoveTo (GameObject.Find ("NailDust03"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "CliperPost04", "OnCompleteTarget", gameObject));
	}

	void CliperPost04 ()
	{
		// Cliper3 is parked and Cliper4 is placed, ready for CliperFun04.
		GameObject.Find ("Cliper3").transform.position = new Vector2 (-5f, 1f);
		GameObject.Find ("Cliper4").transform.position = new Vector2 (0.9032188f, 1.124979f);
	}

	void CliperFun04 ()
	{
		iTween.MoveTo (GameObject.Find ("Cliper4"), iTween.Hash ("x", 0.6956652f, "y", 1.159571f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "NailDust04Down", "OnCompleteTarget", gameObject));
	}

	void NailDust04Down ()
	{
		iTween.MoveTo (GameObject.Find ("NailDust04"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "CliperPost05", "OnCompleteTarget", gameObject));
	}

	void CliperPost05 ()
	{
		GameObject.Find ("Cliper4").transform.position = new Vector2 (-5f, 1f);
		GameObject.Find ("Cliper5").transform.position = new Vector2 (1.179957f, 0.6060945f);
	}

	void CliperFun05 ()
	{
		iTween.MoveTo (GameObject.Find ("Cliper5"), iTween.Hash ("x", 0.9896995f, "y", 0.5887984f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "NailDust05Down", "OnCompleteTarget", gameObject));
	}

	void NailDust05Down ()
	{
		// The last dust drop takes 1 s instead of 0.5 s and ends the clipper chain in CliperBack
		// instead of another Post method.
		iTween.MoveTo (GameObject.Find ("NailDust05"), iTween.Hash ("y", -5f, "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "CliperBack", "OnCompleteTarget", gameObject));
	}

	void CliperBack ()
	{
		// Cliper5 slides to x = -5 over 1 s while keeping its y, and its completion starts the
		// straightener icon pulse.
		iTween.MoveTo (GameObject.Find ("Cliper5"), iTween.Hash ("x", -5f, "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "StraightnerIconScaling", "OnCompleteTarget", gameObject));
		// The click and the star burst fire only if the click clip is not already playing, so a
		// sound still running is not restarted.
		if(!GameObject.Find("Click").audio.isPlaying)
		{
			GameObject.Find("Click").audio.Play();
			GameObject.Find ("StarsParticals").particleSystem.Play();
		}
	}

	void StraightnerIconScaling ()
	{
		// Same ping-pong pulse as the clipper icon, this time on the straightener icon.
		iTween.ScaleTo (GameObject.Find ("StraightnerIcon"), iTween.Hash ("scale", new Vector3 (0.9f, 0.9f, 0.9f), "speed", 0.5f, "looptype", iTween.LoopType.pingPong));
	}

	void StraightnerIconCall ()
	{
		GameObject.Find ("Click").audio.Play ();
		// Straightner moves to (-2, 3) with an elastic ease. No callback is chained here, so
		// nothing in this method starts the cutter step.
		iTween.MoveTo (GameObject.Find ("Straightner"), iTween.Hash ("x", -2f, "y", 3f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		iTween.ScaleTo (GameObject.Find ("StraightnerIcon"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 0f, "easetype", iTween.EaseType.linear));
	}

	/// <summary>
	/// Starts the cutter step by setting CuterIcon to scale 1 and moving Cuter1 to (-1.33, 2.07)
	/// over 0.5 s.
	/// </summary>
	void Cuter1Call ()
	{
		GameObject.Find ("Click").audio.Play ();
		iTween.ScaleTo (GameObject.Find ("CuterIcon"), iTween.Hash ("scale", new Vector3 (1f, 1f, 1f), "speed", 0f, "easetype", iTween.EaseType.linear));
		iTween.MoveTo (GameObject.Find ("Cuter1"), iTween.Hash ("x", -1.33f, "y", 2.07f, "time", 0.5f, "easetype", iTween.EaseType.linear));
	}

	void CutNail01Down ()
	{
		// Each CutNailNDown plays the cutter sound and CuterN's tk2d sprite animation. After a 0.5
		// s delay it drops CutNailN to y = -5 over 0.5 s, so the next cutter is placed 1 s after
		// the call.
		GameObject.Find ("cuter").audio.Play ();
		GameObject.Find ("Cuter1").GetComponent<tk2dSpriteAnimator> ().Play ();
		iTween.MoveTo (GameObject.Find ("CutNail01"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "Cuter1Post02", "OnCompleteTarget", gameObject,"delay",0.5f));
	}

	void Cuter1Post02 ()
	{
		// Same handover as the clipper Post methods: Cuter1 is parked at x = -5 and Cuter2 is
		// placed at its start point.
		GameObject.Find ("Cuter1").transform.position = new Vector2 (-5f, -1.911f);
		GameObject.Find ("Cuter2").transform.position = new Vector2 (-0.6381547f, 1.931631f);
	}

	void CutNail02Down ()
	{
		GameObject.Find ("cuter").audio.Play ();
		GameObject.Find ("Cuter2").GetComponent<tk2dSpriteAnimator> ().Play ();
		iTween.MoveTo (GameObject.Find ("CutNail02"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "CuterPost03", "OnCompleteTarget", gameObject,"delay",0.5f));
	}

	void CuterPost03 ()
	{
		GameObject.Find ("Cuter2").transform.position = new Vector2 (-5f, 0.7154875f);
		GameObject.Find ("Cuter3").transform.position = new Vector2 (-0.2403436f, 1.793262f);
	}

	void CutNail03Down ()
	{
		GameObject.Find ("cuter").audio.Play ();
		GameObject.Find ("Cuter3").GetComponent<tk2dSpriteAnimator> ().Play ();
		// The callback string must match the method name exactly; here it is Cuter1Post04, while
		// the second nail uses CuterPost03.
		iTween.MoveTo (GameObject.Find ("CutNail03"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "Cuter1Post04", "OnCompleteTarget", gameObject,"delay",0.5f));
	}

	void Cuter1Post04 ()
	{
		GameObject.Find ("Cuter3").transform.position = new Vector2 (-5f, 1f);
		GameObject.Find ("Cuter4").transform.position = new Vector2 (0.03639451f, 1.481931f);
	}

	void CutNail04Down ()
	{
		GameObject.Find ("cuter").audio.Play ();
		GameObject.Find ("Cuter4").GetComponent<tk2dSpriteAnimator> ().Play ();
		iTween.MoveTo (GameObject.Find ("CutNail04"), iTween.Hash ("y", -5f, "time", 0.5f, "easetype", iTween.EaseType.linear, "onComplete", "Cuter1Post05", "OnCompleteTarget", gameObject,"delay",0.5f));
	}

	void Cuter1Post05 ()
	{
		GameObject.Find ("Cuter4").transform.position = new Vector2 (-5f, 1f);
		GameObject.Find ("Cuter5").transform.position = new Vector2 (0.365021f, 0.9630474f);
	}

	void CutNail05Down ()
	{
		GameObject.Find ("cuter").audio.Play ();
		GameObject.Find ("Cuter5").GetComponent<tk2dSpriteAnimator> ().Play ();
		// The fifth cut drops over 1 s after the 0.5 s delay, 1.5 s in all, and then leads to
		// CuterBack.
		iTween.MoveTo (GameObject.Find ("CutNail05"), iTween.Hash ("y", -5f, "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "CuterBack", "OnCompleteTarget", gameObject,"delay",0.5f));
	}

	void CuterBack ()
	{
		// Cuter5 leaves to x = -5, and once it arrives BackBtnCall slides the back button in.
		iTween.MoveTo (GameObject.Find ("Cuter5"), iTween.Hash ("x", -5f, "time", 1f, "easetype", iTween.EaseType.linear, "onComplete", "BackBtnCall", "OnCompleteTarget", gameObject));
		if(!GameObject.Find("Click").audio.isPlaying)
		{
			GameObject.Find("Click").audio.Play();
			GameObject.Find ("StarsParticals").particleSystem.Play();
		}
	}

	void BackBtnCall ()
	{
		// Only x is tweened, to -2.41; the button's y stays where the scene placed it.
		iTween.MoveTo (GameObject.Find ("BackBtn"), iTween.Hash ("x", -2.41f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	void OnBackBtnClick ()
	{
		GameObject.Find("Click").audio.Play();
		
		GameObject.Find ("StarsParticals").particleSystem.Play();
		// The coroutine is started by name. It waits 1.5 s before loading FootSelection, and the
		// click and star burst keep running in this scene in the meantime.
		StartCoroutine ("FootSelectionLoad");
		Debug.Log ("Back To Tha Scene");
	}

	IEnumerator FootSelectionLoad ()
	{
		yield return new WaitForSeconds (1.5f);
		Application.LoadLevel ("FootSelection");
	}
	
}
