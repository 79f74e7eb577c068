/*
 * Runs a three-tool sequence on a hand, with each step driven by iTween completion callbacks sent
 * back to this object by method name. The clipper pass moves a clipper onto each of five nails in
 * turn, drops that nail's dust, parks the used clipper at x = -5 and places the next one. After
 * the fifth nail it exits, swaps the clipper button for the straightener button and starts that
 * icon pulsing. The cutter pass follows the same pattern with sound and sprite animation, then
 * enables the cream tube, whose splash ends the sequence. Back and Escape return to the
 * HandSelection scene.
 */
using System.Collections;
using UnityEngine;

public class HandSceneTwo : MonoBehaviour {


	// Use this for initialization
	void Start () 
	{
		// Sorting order 20 keeps the star burst drawn above the straightener particles, which get
		// 15 below.
		GameObject.Find("StarsParticals").renderer.sortingOrder = 20;

		// The straightener and cream tube buttons start disabled; CliperBack and CuterBack turn
		// them on later.
		GameObject.Find("StraightnerIcon").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("CuterIcon").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("CreamTubeIcon").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("StraightnerParticles1").renderer.sortingOrder = 15;
		GameObject.Find("StraightnerParticles2").renderer.sortingOrder = 15;
		GameObject.Find("StraightnerParticles3").renderer.sortingOrder = 15;
		GameObject.Find("StraightnerParticles4").renderer.sortingOrder = 15;
		GameObject.Find("StraightnerParticles5").renderer.sortingOrder = 15;

		// Pulses the clipper icon down to 0.9 and back, drawing attention to the first tool until
		// it is clicked.
		iTween.ScaleTo(GameObject.Find("CliperIcon"),iTween.Hash(
					"scale",new Vector3(0.9f,0.9f,0.9f),
					"speed",0.5f,
					"looptype",iTween.LoopType.pingPong));

		// Alpha 0 makes the cream mask fully transparent at start.
		GameObject.Find("CreamMaskLayer").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);

		AdsHandler.Instance.ShowChartboost();
	}

	void OnBackBtnClick()
	{
		// Plays feedback and requests a new interstitial, then leaves through a coroutine so the
		// click and stars run for 1.5 seconds before the scene changes.
		GameObject.Find("Click").audio.Play();
		GameObject.Find("StarsParticals").particleSystem.Play();
		
		AdsHandler.Instance.InitializeAdmobInterstitial();
		// The string must match the coroutine's method name exactly, since StartCoroutine finds it
		// by name at run time.
		StartCoroutine("HandSelectionLoad");
		Debug.Log("Back To Tha Scene");
	}

	IEnumerator HandSelectionLoad()
	{
		yield return new WaitForSeconds(1.5f);
		Application.LoadLevel("HandSelection");
	}

	// Update is called once per frame
	void Update () 
	{
		// GetKey is true on every frame Escape is held, and this path loads at once, with no
		// feedback, ad request or delay.
		if( Input.GetKey(KeyCode.Escape) ) 
		{
			Application.LoadLevel("HandSelection");
		}

	}

	void CliperIconCall()
	{
		GameObject.Find("Click").audio.Play();

		// Sets the clicked icon back to full size.
		iTween.ScaleTo(GameObject.Find("CliperIcon"),iTween.Hash(
					"scale",new Vector3(1f,1f,1f),
					"speed",0f,
					"easetype",iTween.EaseType.linear));

		// Brings the first clipper onto the hand with an elastic overshoot; CliperFun01 then
		// starts the per-nail chain.
		iTween.MoveTo(GameObject.Find("Cliper1"),iTween.Hash(
					"x", -2.056f,
					"y",-1.774f,
					"time", 1f,
					"easetype", iTween.EaseType.easeOutElastic));
	}

	void CliperFun01()
	{
		// First link of a chain: the clipper moves onto the nail (0.5 s), NailDust01Down drops the
		// dust (0.5 s), then CliperPost02 swaps clippers, so each nail takes about 1 second. The
		// onComplete strings must name methods on this object exactly, or the chain stops there.
		iTween.MoveTo(GameObject.Find("Cliper1"),iTween.Hash(
					"x", -2.107f,
					"y",-1.911f,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","NailDust01Down",
					"OnCompleteTarget",gameObject));
	}

	void NailDust01Down()
	{
		// Only y is given, so the dust falls straight down to y = -5 while x stays put.
		iTween.MoveTo(GameObject.Find("NailDust01"),iTween.Hash(
					"y", -5,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CliperPost02",
					"OnCompleteTarget",gameObject));
	}

	void CliperPost02()
	{
		// Parks the used clipper at x = -5 and places the next clipper at nail two's start point,
		// ready for CliperFun02.
		GameObject.Find("Cliper1").transform.position = new Vector2(-5,-1.77f);
		GameObject.Find("Cliper2").transform.position = new Vector2(-0.387f,0.695f);
	}

	void CliperFun02()
	{
		// Same pattern for nail two; CliperFun03 to CliperFun05 repeat it with their own clipper
		// and nail.
		iTween.MoveTo(GameObject.Find("Cliper2"),iTween.Hash(
					"x", -0.5770371f,
					"y",0.7154875f,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","NailDust02Down",
					"OnCompleteTarget",gameObject));
	}

	void NailDust02Down()
	{
		iTween.MoveTo(GameObject.Find("NailDust02"),iTween.Hash(
					"y", -5,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CliperPost03",
					"OnCompleteTarget",gameObject));
	}

	void CliperPost03()
	{
		GameObject.Find("Cliper2").transform.position = new Vector2(-5,0.7154875f);
		GameObject.Find("Cliper3").transform.position = new Vector2(0.4212856f,1.097562f);
	}

	void CliperFun03()
	{
		iTween.MoveTo(GameObject.Find("Cliper3"),iTween.Hash(
					"x", 0.2548985f,
					"y",1.122212f,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","NailDust03Down",
					"OnCompleteTarget",gameObject));
	}

	void NailDust03Down()
	{
		iTween.MoveTo(GameObject.Find("NailDust03"),iTween.Hash(
					"y", -5,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CliperPost04",
					"OnCompleteTarget",gameObject));
	}

	void CliperPost04()
	{
		GameObject.Find("Cliper3").transform.position = new Vector2(-5,1f);
		GameObject.Find("Cliper4").transform.position = new Vector2(1.185434f,0.7832748f);
	}

	void CliperFun04()
	{
		iTween.MoveTo(GameObject.Find("Cliper4"),iTween.Hash(
					"x", 1.068347f,
					"y",0.8079247f,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","NailDust04Down",
					"OnCompleteTarget",gameObject));
	}
	void NailDust04Down()
	{
		iTween.MoveTo(GameObject.Find("NailDust04"),iTween.Hash(
					"y", -5,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CliperPost05",
					"OnCompleteTarget",gameObject));
	}

	void CliperPost05()
	{
		GameObject.Find("Cliper4").transform.position = new Vector2(-5,1f);
		GameObject.Find("Cliper5").transform.position = new Vector2(2.083048f,-0.05947447f);
	}

	void CliperFun05()
	{
		iTween.MoveTo(GameObject.Find("Cliper5"),iTween.Hash(
					"x", 1.978175f,
					"y",-0.01314351f,
					"time", .5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","NailDust05Down",
					"OnCompleteTarget",gameObject));
	}

	void NailDust05Down()
	{
		// The last dust drop takes 1 second rather than 0.5 and ends in CliperBack instead of
		// placing another clipper.
		iTween.MoveTo(GameObject.Find("NailDust05"),iTween.Hash(
					"y", -5,
					"time", 1f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CliperBack",
					"OnCompleteTarget",gameObject));
	}

	void CliperBack()
	{
		// Slides the fifth clipper off to x = -5, and only once that move ends starts the
		// straightener icon pulse.
		iTween.MoveTo(GameObject.Find("Cliper5"),iTween.Hash(
					"x", -5,
					"time", 1f,
					"easetype", iTween.EaseType.linear,
					"onComplete","StraightnerIconScaling",
					"OnCompleteTarget",gameObject));

		// Switches the active tool: the clipper button stops responding and the straightener
		// button starts.
		GameObject.Find("CliperIcon").GetComponent<tk2dButton>().enabled = false;

		GameObject.Find("StraightnerIcon").GetComponent<tk2dButton>().enabled = true;

		// The isPlaying check keeps a click already in progress from restarting; when it is
		// skipped, the stars are skipped too.
		if(!GameObject.Find("Click").audio.isPlaying)
		{
			GameObject.Find("Click").audio.Play();
			GameObject.Find("StarsParticals").particleSystem.Play();
		}

	}

	void StraightnerIconScaling()
	{
		iTween.ScaleTo(GameObject.Find("StraightnerIcon"),iTween.Hash(
					"scale",new Vector3(0.9f,0.9f,0.9f),
					"speed",0.5f,
					"looptype",iTween.LoopType.pingPong));
	}

	void StraightnerIconCall()
	{
		GameObject.Find("Click").audio.Play();

		// Brings the straightener onto the hand with an elastic overshoot, then sets its icon back
		// to full size.
		iTween.MoveTo(GameObject.Find("Straightner"),iTween.Hash(
					"x", -2f,
					"y",2.5f,
					"time", 1f,
					"easetype", iTween.EaseType.easeOutElastic));

		iTween.ScaleTo(GameObject.Find("StraightnerIcon"),iTween.Hash(
					"scale",new Vector3(1f,1f,1f),
					"speed",0f,
					"easetype",iTween.EaseType.linear));
	}

	void Cuter1Call()
	{
		GameObject.Find("Click").audio.Play();

		iTween.ScaleTo(GameObject.Find("CuterIcon"),iTween.Hash(
					"scale",new Vector3(1f,1f,1f),
					"speed",0f,
					"easetype",iTween.EaseType.linear));

		// Moves the first cutter onto nail one in 0.5 s; CutNail01Down then performs the cut.
		iTween.MoveTo(GameObject.Find("Cuter1"),iTween.Hash(
					"x", -3.136279f,
					"y",-1.466022f,
					"time", .5f,
					"easetype", iTween.EaseType.linear));
	}

	void CutNail01Down()
	{
		// Each cut plays the cutter sound and the cutter's sprite animation together, then the
		// clipping falls after a 0.5 s delay for 0.5 s, so Cuter1Post02 runs about 1 second after
		// this call.
		GameObject.Find("cuter").audio.Play();

		GameObject.Find("Cuter1").GetComponent<tk2dSpriteAnimator>().Play();

		iTween.MoveTo(GameObject.Find("CutNail01"),iTween.Hash(
					"y", -5f,
					"time",.5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","Cuter1Post02",
					"OnCompleteTarget",gameObject,
					"delay",0.5f));
	}

	void Cuter1Post02()
	{
		// Parks cutter one at x = -5 and places cutter two at nail two, ready for CutNail02Down.
		GameObject.Find("Cuter1").transform.position = new Vector2(-5,-1.911f);
		GameObject.Find("Cuter2").transform.position = new Vector2(-1.175144f,1.126888f);
	}

	void CutNail02Down()
	{
		// Repeats the cut pattern for nail two; nails three and four below follow it as well.
		GameObject.Find("cuter").audio.Play();

		GameObject.Find("Cuter2").GetComponent<tk2dSpriteAnimator>().Play();

		iTween.MoveTo(GameObject.Find("CutNail02"),iTween.Hash(
					"y", -5f,
					"time",0.5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CuterPost03",
					"OnCompleteTarget",gameObject,
					"delay",0.5f));
	}

	void CuterPost03()
	{
		GameObject.Find("Cuter2").transform.position = new Vector2(-5,0.7154875f);
		GameObject.Find("Cuter3").transform.position = new Vector2(-0.2984316f,1.537847f);
	}

	void CutNail03Down()
	{
		GameObject.Find("cuter").audio.Play();

		GameObject.Find("Cuter3").GetComponent<tk2dSpriteAnimator>().Play();

		iTween.MoveTo(GameObject.Find("CutNail03"),iTween.Hash(
					"y", -5f,
					"time",.5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","Cuter1Post04",
					"OnCompleteTarget",gameObject,
					"delay",0.5f));
	}

	void Cuter1Post04()
	{
		GameObject.Find("Cuter3").transform.position = new Vector2(-5,1f);
		GameObject.Find("Cuter4").transform.position = new Vector2(0.5258655f,1.169462f);
	}

	void CutNail04Down()
	{
		GameObject.Find("cuter").audio.Play();

		GameObject.Find("Cuter4").GetComponent<tk2dSpriteAnimator>().Play();

		iTween.MoveTo(GameObject.Find("CutNail04"),iTween.Hash(
					"y", -5f,
					"time",0.5f,
					"easetype", iTween.EaseType.linear,
					"onComplete","Cuter1Post05",
					"OnCompleteTarget",gameObject,
					"delay",0.5f));
	}

	void Cuter1Post05()
	{
		GameObject.Find("Cuter4").transform.position = new Vector2(-5,1f);
		GameObject.Find("Cuter5").transform.position = new Vector2(1.464924f,0.2613612f);
	}

	void CutNail05Down()
	{
		GameObject.Find("cuter").audio.Play();

		GameObject.Find("Cuter5").GetComponent<tk2dSpriteAnimator>().Play();

		// The last clipping falls for 1 second after the 0.5 s delay, 1.5 s in all, before
		// CuterBack runs.
		iTween.MoveTo(GameObject.Find("CutNail05"),iTween.Hash(
					"y", -5f,
					"time",1f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CuterBack",
					"OnCompleteTarget",gameObject,
					"delay",0.5f));
	}

	void CuterBack()
	{
		// Moves the fifth cutter off to x = -5 and starts the cream tube icon pulse once that move
		// ends.
		iTween.MoveTo(GameObject.Find("Cuter5"),iTween.Hash(
					"x", -5f,
					"time",1f,
					"easetype", iTween.EaseType.linear,
					"onComplete","CreamTubeIconScaling",
					"OnCompleteTarget",gameObject));

		// Hands control to the cream tube button and turns the cutter button off.
		GameObject.Find("CreamTubeIcon").GetComponent<tk2dButton>().enabled = true;

		GameObject.Find("CuterIcon").GetComponent<tk2dButton>().enabled = false;

		if(!GameObject.Find("Click").audio.isPlaying)
		{
			GameObject.Find("Click").audio.Play();
			GameObject.Find("StarsParticals").particleSystem.Play();
		}

	}

	void CreamTubeIconScaling()
	{
		iTween.ScaleTo(GameObject.Find("CreamTubeIcon"),iTween.Hash(
					"scale",new Vector3(0.9f,0.9f,0.9f),
					"speed",0.5f,
					"looptype",iTween.LoopType.pingPong));
	}

	void CreamTubeIconCall()
	{
		GameObject.Find("Click").audio.Play();

		iTween.ScaleTo(GameObject.Find("CreamTubeIcon"),iTween.Hash(
					"scale",new Vector3(1f,1f,1f),
					"speed",0f,
					"easetype",iTween.EaseType.linear));

		// Brings the tube in over 1 second with an elastic overshoot; CreamTubeBtn then applies
		// the cream.
		iTween.MoveTo(GameObject.Find("CreamTube"),iTween.Hash(
					"x", -0.09f,
					"y",-0.51f,
					"time", 1f,
					"easetype", iTween.EaseType.easeOutElastic));
	}

	void CreamTubeBtn()
	{
		// Grows the splash to full scale over 2 seconds, then CreamTubeBack removes the tube.
		iTween.ScaleTo(GameObject.Find("CreamSplash"),iTween.Hash(
					"scale",new Vector3(1f,1f,1f),
					"time",2f,
					"easetype",iTween.EaseType.linear,
					"onComplete","CreamTubeBack",
					"OnCompleteTarget",gameObject));
	}

	void CreamTubeBack()
	{
		iTween.MoveTo(GameObject.Find("CreamTube"),iTween.Hash(
					"x", -6,
					"time", 1f,
					"easetype", iTween.EaseType.easeOutElastic));

		// Disabling this last button ends the sequence; no later step in this class re-enables a
		// tool.
		GameObject.Find("CreamTubeIcon").GetComponent<tk2dButton>().enabled = false;
	}
}
