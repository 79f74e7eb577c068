/*
 * Lets the player drag this object with the mouse and, depending on the object's name, runs one
 * step of a hand-care sequence. OnMouseDrag moves the object under the cursor. While the object
 * sits inside a fixed world rectangle, it then changes the alpha of named tk2d sprites by 0.006
 * per drag frame. When a sprite reaches its threshold, the tool is tweened away, the next icon's
 * button is enabled, and a click with star particles plays. Steps pass state to each other through
 * sprite alpha and through the five straightener flags on the GameManager singleton, which Start
 * clears.
 */
using UnityEngine;

[RequireComponent (typeof(BoxCollider))]

public class DragForHand : MonoBehaviour
{

    /// <summary>
    /// Raised in OnMouseDown, OnMouseDrag and OnMouseUp before any name-specific step runs, so
    /// listeners see every press, drag frame and release.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionMoveEvent;
    public event System.Action ActionUpEvent;

    private Vector3 screenPoint;
    /// <summary>
    /// Difference between the object's position and the cursor's world point at press time. Adding
    /// it during a drag keeps the grab point under the cursor instead of snapping the object's
    /// origin to it.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Clears the shared straightener flags so the five-zone check in OnMouseDrag starts fresh.
    /// Every object carrying this component runs this, and all of them write the same singleton.
    /// </summary>
    void Start()
    {
        GameManager.Instance.b_Straightner1 = false;
        GameManager.Instance.b_Straightner2 = false;
        GameManager.Instance.b_Straightner3 = false;
        GameManager.Instance.b_Straightner4 = false;
        GameManager.Instance.b_Straightner5 = false;
	}
   	
    void OnMouseDown() {
        
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor stays hidden for the whole drag, and OnMouseUp shows it again.
        Screen.showCursor = false;
        if (ActionDownEvent != null) {
            ActionDownEvent();
        }

		// Pressing the Cleaner starts ShowerSound, and releasing it in OnMouseUp stops the sound
		// again.
		if(transform.name == "Cleaner")
        {
            GameObject.Find("ShowerSound").audio.Play();
			
			Debug.Log ("Supray Stop");
        }
    }
	
   void OnMouseDrag() {


		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x,Input.mousePosition.y, screenPoint.z);
        
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
        // The position is replaced each frame, not accumulated, so the object tracks the cursor
        // exactly with the stored offset.
        transform.position = curPosition;

        if (ActionMoveEvent != null) {
            ActionMoveEvent();
        }

		if(transform.name == "Cleaner") {
			
			Debug.Log("Cleaner or Supray Area Is Here");
			
			
			// The same exclusive rectangle, x in (-3, 1.6) and y in (-4.63, 2.11), gates the
			// Cleaner, CreamEmptyLayer, Shower, Towel and CreamSplash steps.
			if(gameObject.transform.position.x > -3 && gameObject.transform.position.x < 1.6f)
			{
				if(gameObject.transform.position.y > -4.63f && gameObject.transform.position.y < 2.11f)
				{
					GameObject.Find("SprayParticles").particleSystem.Play();
					
					// Each new Color resets RGB to white and lowers alpha by 0.006 with no clamp.
					// A sprite at alpha 1 therefore needs 167 drag frames inside the area to reach
					// 0 (1 / 0.006 ≈ 166.7), and its alpha keeps going negative after that.
					GameObject.Find("HandLayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("HandLayer").GetComponent<tk2dSprite>().color.a - 0.006f);
					GameObject.Find("Spot07").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot07").GetComponent<tk2dSprite>().color.a - 0.006f);
					
					GameObject.Find("Spot01").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot01").GetComponent<tk2dSprite>().color.a - 0.006f);
					GameObject.Find("Spot04").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot04").GetComponent<tk2dSprite>().color.a - 0.006f);
					GameObject.Find("Spot05").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot05").GetComponent<tk2dSprite>().color.a - 0.006f);
					GameObject.Find("Spot06").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot06").GetComponent<tk2dSprite>().color.a - 0.006f);
					
					// Only Spot07's alpha decides when the Cleaner step is complete.
					if(GameObject.Find("Spot07").GetComponent<tk2dSprite>().color.a <= 0)
					{
						GameObject.Find("CreamIcon").GetComponent<tk2dButton>().enabled = true;
						
						// When this move ends, iTween calls CleanerCall on this object, which
						// starts CreamIcon pulsing. Because alpha stays at or below 0, this branch
						// runs again on every later drag frame in the area; the isPlaying check
						// keeps Click from restarting while it plays.
						iTween.MoveTo(GameObject.Find("Cleaner"),iTween.Hash("x", -7f,"time", 2.5f,"easetype", iTween.EaseType.easeOutElastic,"onComplete","CleanerCall","OnCompleteTarget",gameObject));
						
						if(!GameObject.Find("Click").audio.isPlaying)
                    	{
                        	GameObject.Find("Click").audio.Play();
                        	GameObject.Find("StarsParticals").particleSystem.Play();
                    	}
					}
				}
			}
		}
		
		if(transform.name == "CreamEmptyLayer") 
		{
			// Requests a unit-scale tween of CreamIcon on every drag frame of this layer, whether
			// the layer is inside the area or not.
			iTween.ScaleTo(GameObject.Find("CreamIcon"),iTween.Hash("scale", new Vector3(1, 1, 1),"speed", 0.0f, "easetype", iTween.EaseType.linear));
			
			Debug.Log("Cream Empty Layer Area Is Here");
			if(gameObject.transform.position.x > -3 && gameObject.transform.position.x < 1.6f)
			{
				if(gameObject.transform.position.y > -4.63f && gameObject.transform.position.y < 2.11f)
				{
					// Fills CreamLayer by 0.006 alpha per frame. The Shower step later drains this
					// same sprite, so the two steps are ordered through its alpha.
					GameObject.Find("CreamLayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("CreamLayer").GetComponent<tk2dSprite>().color.a + 0.006f);
					
					if(GameObject.Find("CreamLayer").GetComponent<tk2dSprite>().color.a >= 1)
					{
						// Setting a fully transparent black hides the empty layer. ShawerCall runs
						// when the following move ends and pulses ShowerIcon.
						GameObject.Find("CreamEmptyLayer").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
						
						iTween.MoveTo(GameObject.Find("CreamEmptyLayer"),iTween.Hash("x", 5f,"y", -1.22f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic,"onComplete","ShawerCall","OnCompleteTarget",gameObject));
						
						
						
						GameObject.Find("ShowerIcon").GetComponent<tk2dButton>().enabled = true;
						
						Debug.Log("Cream Empty Layer Alpha  = 1");
						
						if(!GameObject.Find("Click").audio.isPlaying)
                    	{
                        	GameObject.Find("Click").audio.Play();
                        	GameObject.Find("StarsParticals").particleSystem.Play();
                    	}
					}
				}
			}
		}
		
		
		if(transform.name == "Shower") {
			
			Debug.Log("Shower Area Is Here");
			
			if(gameObject.transform.position.x > -3 && gameObject.transform.position.x < 1.6f)
			{
				if(gameObject.transform.position.y > -4.63f && gameObject.transform.position.y < 2.11f)
				{
					// Drains the cream added by the CreamEmptyLayer step while filling WhaterDrop
					// at the same rate, and the Towel step then drains WhaterDrop. For example,
					// with CreamLayer at 1 and WhaterDrop at 0, both end up near 0 and 1
					// respectively after 167 frames.
					GameObject.Find("CreamLayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("CreamLayer").GetComponent<tk2dSprite>().color.a - 0.006f);
					
					GameObject.Find("Spot02").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot02").GetComponent<tk2dSprite>().color.a - 0.006f);
					GameObject.Find("Spot03").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot03").GetComponent<tk2dSprite>().color.a - 0.006f);
					GameObject.Find("Spot08").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Spot08").GetComponent<tk2dSprite>().color.a - 0.006f);
					
					GameObject.Find("WhaterDrop").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("WhaterDrop").GetComponent<tk2dSprite>().color.a + 0.006f);
				
				
					Debug.Log("Cream Layer Alpha  = 0");
					
					if(GameObject.Find("CreamLayer").GetComponent<tk2dSprite>().color.a <= 0)
					{
						iTween.MoveTo(GameObject.Find("Shower"),iTween.Hash("x", -10f,"y", 0.87f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic,"onComplete","TowelCall","OnCompleteTarget",gameObject));
						GameObject.Find("TowelIcon").GetComponent<tk2dButton>().enabled = true;
						
						// Hands the water effect from the first particle system to the second,
						// which the Towel step stops.
						GameObject.Find("WaterParticles").particleSystem.Stop();
						GameObject.Find("WaterParticles02").particleSystem.Play();
						
						GameObject.Find("ShowerSound").audio.Stop();
						
						if(!GameObject.Find("Click").audio.isPlaying)
                    	{
                        	GameObject.Find("Click").audio.Play();
                        	GameObject.Find("StarsParticals").particleSystem.Play();
                    	}
					}
				}
			}
		}
		
		if(transform.name == "Towel") {
			
			Debug.Log("Towel Area Is Here");
			
			if(gameObject.transform.position.x > -3 && gameObject.transform.position.x < 1.6f)
			{
				if(gameObject.transform.position.y > -4.63f && gameObject.transform.position.y < 2.11f)
				{
					GameObject.Find("WhaterDrop").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("WhaterDrop").GetComponent<tk2dSprite>().color.a - 0.006f);
					
					// Once the water alpha is gone, the towel leaves, and BackBtnCall runs when
					// that tween ends.
					if(GameObject.Find("WhaterDrop").GetComponent<tk2dSprite>().color.a <= 0)
					{
						iTween.MoveTo(GameObject.Find("Towel"),iTween.Hash("x", -10f,"y", 0.87f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic,"onComplete","BackBtnCall","OnCompleteTarget",gameObject));
						
						GameObject.Find("WaterParticles02").particleSystem.Stop();
						
						if(!GameObject.Find("Click").audio.isPlaying)
                    	{
                        	GameObject.Find("Click").audio.Play();
                        	GameObject.Find("StarsParticals").particleSystem.Play();
                    	}
					}
				}
			}
		}
		
		// Five small rectangles, one per nail, are tested in order. A hit plays that nail's
		// particles, starts StraightnerSound if it is silent, and sets that nail's GameManager
		// flag. Flags only ever become true here, so nails can be done in any order across frames.
		if(transform.name == "Straightner") 
		{
			Debug.Log("Straightner Area Is Here");
			
			//First Drag
			if(gameObject.transform.position.x > -2.93f && gameObject.transform.position.x < -2.35f)
			{
				if(gameObject.transform.position.y > -1.61f && gameObject.transform.position.y < -1.21f)
				{
					Debug.Log("Nail 1 Area Is Here");
					GameObject.Find("StraightnerParticles1").particleSystem.Play();
					
					if(!GameObject.Find("StraightnerSound").audio.isPlaying)
					{
						GameObject.Find("StraightnerSound").audio.Play();
					}
					
					GameManager.Instance.b_Straightner1 = true;
					// Returning ends this drag frame early. The completion check below therefore
					// runs only on a frame where the tool lies in none of the five zones, so after
					// the last nail the tool must be moved off it once more.
					return;
				}
			}
			
			//Second Drag
			if(gameObject.transform.position.x > -1.03f && gameObject.transform.position.x < -0.66f )
			{
				if(gameObject.transform.position.y > 1.03f && gameObject.transform.position.y < 1.6f)
				{
					Debug.Log("Nail 2 Area Is Here");
					
					if(!GameObject.Find("StraightnerSound").audio.isPlaying)
					{
						GameObject.Find("StraightnerSound").audio.Play();
					}
					
					GameObject.Find("StraightnerParticles2").particleSystem.Play();
					
					GameManager.Instance.b_Straightner2 = true;
					return;
				}
			}
			
			//Third Drag
			if(gameObject.transform.position.x > -0.2f && gameObject.transform.position.x < 0.3f )
			{
				if(gameObject.transform.position.y > 1.44f && gameObject.transform.position.y < 2.04f)
				{
					Debug.Log("Nail 3 Area Is Here");
					
					if(!GameObject.Find("StraightnerSound").audio.isPlaying)
					{
						GameObject.Find("StraightnerSound").audio.Play();
					}
					
					GameObject.Find("StraightnerParticles3").particleSystem.Play();
					
					GameManager.Instance.b_Straightner3 = true;
					return;
				}
			}
			
			//Fourth Drag
			if(gameObject.transform.position.x > 0.6f && gameObject.transform.position.x < 0.9f )
			{
				if(gameObject.transform.position.y > 1.15f &&  gameObject.transform.position.y < 1.68f)
				{
					Debug.Log("Nail 4 Area Is Here");
					
					if(!GameObject.Find("StraightnerSound").audio.isPlaying)
					{
						GameObject.Find("StraightnerSound").audio.Play();
					}
					
					GameObject.Find("StraightnerParticles4").particleSystem.Play();
					
					GameManager.Instance.b_Straightner4 = true;
					return;
				}
			}
			
			//Fifth Drag
			if(gameObject.transform.position.x > 1.54f && gameObject.transform.position.x < 1.82f )
			{
				if(gameObject.transform.position.y > 0.28f && gameObject.transform.position.y < 0.70f)
				{
					Debug.Log("Nail 5 Area Is Here");
					
					if(!GameObject.Find("StraightnerSound").audio.isPlaying)
					{
						GameObject.Find("StraightnerSound").audio.Play();
					}
					
					GameObject.Find("StraightnerParticles5").particleSystem.Play();
					
					GameManager.Instance.b_Straightner5 = true;
					return;
				}
			}
			
		// Requires all five flags. This branch is reached on every later drag frame outside the
		// zones, so its tweens and button changes repeat for as long as dragging continues.
		if(GameManager.Instance.b_Straightner1 && GameManager.Instance.b_Straightner2 && GameManager.Instance.b_Straightner3 && GameManager.Instance.b_Straightner4 && GameManager.Instance.b_Straightner5)
			{
				
				GameObject.Find("StraightnerSound").audio.Stop();
				
				iTween.MoveTo(GameObject.Find("Straightner"),iTween.Hash("x", -5f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic));
				
				iTween.ScaleTo(GameObject.Find("StraightnerIcon"),iTween.Hash("scale", new Vector3(1, 1, 1),"speed", 0.0f, "easetype", iTween.EaseType.linear));
				
				// CuterIcon starts pulsing toward 0.9 and back after a one-second delay. Its
				// button is enabled while the straightener's button is disabled, which passes
				// control to the next tool.
				iTween.ScaleTo(GameObject.Find("CuterIcon"),iTween.Hash("scale", new Vector3(0.9f, 0.9f, 0.9f),"speed", 0.5f, 
													"looptype", iTween.LoopType.pingPong,"delay",1f));
					
				GameObject.Find("CuterIcon").GetComponent<tk2dButton>().enabled = true;
				GameObject.Find("StraightnerIcon").GetComponent<tk2dButton>().enabled = false;
				
				if(!GameObject.Find("Click").audio.isPlaying)
                {
                        GameObject.Find("Click").audio.Play();
                        GameObject.Find("StarsParticals").particleSystem.Play();
                }
				
				
			}
		}
		
		
		if(transform.name == "CreamSplash")
		{
			Debug.Log("Towel Area Is Here");
			
			if(gameObject.transform.position.x > -3 && gameObject.transform.position.x < 1.6f)
			{
				
				if(gameObject.transform.position.y > -4.63f && gameObject.transform.position.y < 2.11f)
				{
		
					// Fills CreamMaskLayer by 0.006 per frame. At full alpha, both CreamSplash and
					// the mask are set to transparent black, which puts the mask's alpha back at
					// 0, and BackBtn slides to x -2.46.
					GameObject.Find("CreamMaskLayer").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("CreamMaskLayer").GetComponent<tk2dSprite>().color.a + 0.006f);
					
					if(GameObject.Find("CreamMaskLayer").GetComponent<tk2dSprite>().color.a >= 1)
					{
						Debug.Log("CreamMaskLayer Alpha = 1");
						GameObject.Find("CreamSplash").GetComponent<tk2dSprite>().color = new Color(0f, 0f, 0f, 0f);
						GameObject.Find("CreamMaskLayer").GetComponent<tk2dSprite>().color = new Color(0f, 0f, 0f, 0f);
						iTween.MoveTo(GameObject.Find("BackBtn"),iTween.Hash("x", -2.46f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic));
						
						if(!GameObject.Find("Click").audio.isPlaying)
                    	{
                        	GameObject.Find("Click").audio.Play();
                        	GameObject.Find("StarsParticals").particleSystem.Play();
                    	}
					}
				}
			}
		}
		
       }

    /// <summary>
    /// Restores the cursor hidden in OnMouseDown and raises ActionUpEvent. Only the Cleaner stops
    /// anything on release: its spray particles and ShowerSound.
    /// </summary>
    void OnMouseUp() {
        Screen.showCursor = true;
        if (ActionUpEvent != null) {
            ActionUpEvent();           
        }

		if(transform.name == "Cleaner") {
			
				GameObject.Find("SprayParticles").particleSystem.Stop();
				
				GameObject.Find("ShowerSound").audio.Stop();
				
				Debug.Log("Supray Stop");
		}
		
    }

    /// <summary>
    /// These four methods are called only by name through iTween onComplete entries in OnMouseDrag,
    /// so renaming one requires changing its string there too. Each of the first three pulses the
    /// next tool's icon toward 0.9 and back indefinitely.
    /// </summary>
    void CleanerCall() {
        iTween.ScaleTo(GameObject.Find("CreamIcon"),iTween.Hash("scale", new Vector3(0.9f, 0.9f, 0.9f),"speed", 0.5f, "looptype", iTween.LoopType.pingPong));
    }
	
	void ShawerCall() {
		iTween.ScaleTo(GameObject.Find("ShowerIcon"),iTween.Hash("scale", new Vector3(0.9f, 0.9f, 0.9f),"speed", 0.5f, "looptype", iTween.LoopType.pingPong));
    }
	
	void TowelCall() {
        iTween.ScaleTo(GameObject.Find("TowelIcon"),iTween.Hash("scale", new Vector3(0.9f, 0.9f, 0.9f),"speed", 0.5f, "looptype", iTween.LoopType.pingPong));
    }
	/// <summary>
	/// Runs after the towel leaves and moves BackBtn to (-2.5, 2.5). The CreamSplash step moves the
	/// same button to x -2.46 directly.
	/// </summary>
	void BackBtnCall() {
        iTween.MoveTo(GameObject.Find("BackBtn"),iTween.Hash("x", -2.5f,"y", 2.5f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic));
   }
}
