/*
 * Makes a collider-bearing object follow the mouse while dragged and, depending on the object's
 * name, advances a foot-care sequence while it is held inside a rectangle of world coordinates. On
 * each drag frame the matching branch changes sprite alpha by a small step, and when the step's
 * threshold is reached it sends the tool away, swaps which icon buttons are enabled and plays
 * click and star effects. iTween onComplete callbacks to TubBack, TowelScaling, CreamIconScaling
 * and TubeScaling chain the follow-up animations. Straightener nail progress is kept as five flags
 * on GameManager.Instance; Start clears them and the drag handler checks all five together.
 */
using System;
using UnityEngine;

[RequireComponent(typeof (BoxCollider))]
public class DragForFoot : MonoBehaviour {

	/// <summary>
	/// Raised on press, each drag frame and release, after a null check, so having no subscribers
	/// is fine.
	/// </summary>
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	private	Vector3 screenPoint;
	/// <summary>
	/// World-space distance from the cursor's world point to the object, taken at press so dragging
	/// keeps the grab point instead of snapping the object's centre to the cursor.
	/// </summary>
	private	Vector3 offset;
	
	void Start()
	{
		// Clears the shared nail flags and the shower value on Start, so progress from an earlier
		// start does not carry into the all-nails check.
		GameManager.Instance.b_Straightner1 = false;
		GameManager.Instance.b_Straightner2 = false;
		GameManager.Instance.b_Straightner3 = false;
		GameManager.Instance.b_Straightner4 = false;
		GameManager.Instance.b_Straightner5 = false;
		GameManager.Instance.f_isShowerStart = 0;
	}
	
	void OnMouseDown()
	{	
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		// Hides the cursor for the whole drag; OnMouseUp shows it again.
		Screen.showCursor = false;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);		
		// Adding the press-time offset keeps the object under the same spot of the cursor as it
		// moves.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		
		if (ActionMoveEvent != null) 
		{
			ActionMoveEvent();
		}

		#region Shower
		// One script serves several objects, and the object's name picks which branch runs; a
		// renamed object matches no branch and only gets dragged.
		if (gameObject.transform.name == "Shower")
		{
			Debug.Log("Shower for foot Area Is Here");

			// All four bounds are strict, so the shower counts only inside x in (-3, 1.6) and y in
			// (-3, 0.65).
			if (gameObject.transform.position.x > -3 )
			{
				if (gameObject.transform.position.x < 1.6f)
				{
					if (gameObject.transform.position.y > -3)
					{
						if (gameObject.transform.position.y < 0.65f)
						{
							iTween.ScaleTo(GameObject.Find("WaterLayer"),iTween.Hash("scale", new Vector3(1f,1f,1f), "speed", 0.3f,"easetype",iTween.EaseType.linear));
							// Alpha rises by 0.006 per drag frame spent inside the rectangle, so
							// from 0 it takes about 167 frames (1 / 0.006) to reach 1.
							GameObject.Find("WhaterDrop1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("WhaterDrop1").GetComponent<tk2dSprite>().color.a + 0.006f);
							GameObject.Find("WhaterDrop2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("WhaterDrop2").GetComponent<tk2dSprite>().color.a + 0.006f);
							// Only WhaterDrop2 is tested, since both drops rise together. Once the
							// alpha reaches 1, this block runs again on every later frame still
							// inside the rectangle, so the isPlaying check keeps the click and
							// stars from restarting each frame.
							if (GameObject.Find("WhaterDrop2").GetComponent<tk2dSprite>().color.a >= 1f)
							{
								// Starts a chain: the shower slides to x = -7, then TubBack moves
								// the tub, then TowelScaling pulses the towel icon.
								iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash("x", -7f, "time", 0.5f,"easetype",iTween.EaseType.easeOutElastic,"onComplete", "TubBack", "OnCompleteTarget", gameObject));
								GameObject.Find("WaterParticles02").particleSystem.Play();
								GameObject.Find("WaterParticles03").particleSystem.Play();
								GameObject.Find("WaterParticles").particleSystem.Stop();
								GameObject.Find("ShowerSound").audio.Stop();
								GameObject.Find("ShowerIcon").GetComponent<tk2dButton>().enabled = false;
								GameObject.Find("TowelIcon").GetComponent<tk2dButton>().enabled = true;
								Debug.Log("Water Layer scale up Here");
								if (!GameObject.Find("Click").audio.isPlaying)
								{
									GameObject.Find("Click").audio.Play();	
									GameObject.Find("StarsParticals").particleSystem.Play();
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region Towel
		if (gameObject.transform.name == "Towel")
		{
			Debug.Log("Towel Area Is Here");

			if (gameObject.transform.position.x > -3 )
			{
				if (gameObject.transform.position.x < 1.6f)
				{
					if (gameObject.transform.position.y > -4.63f)
					{
						if (gameObject.transform.position.y < 2.11f)
						{
							// The towel reverses the shower step, lowering both drop alphas by
							// 0.006 per frame. From 1 it reaches 0 after about 167 frames inside
							// the wider rectangle, whose y runs from -4.63 to 2.11.
							GameObject.Find("WhaterDrop1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("WhaterDrop1").GetComponent<tk2dSprite>().color.a - 0.006f);
							GameObject.Find("WhaterDrop2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("WhaterDrop2").GetComponent<tk2dSprite>().color.a - 0.006f);
							
							if (GameObject.Find("WhaterDrop1").GetComponent<tk2dSprite>().color.a <= 0f)
							{
								// The towel first slides to x = -10; CreamIconScaling then pulses
								// the cream icon and brings the towel back to x = -7.
								iTween.MoveTo(GameObject.Find("Towel"), iTween.Hash("x", -10f, "time", 1f,"easetype",iTween.EaseType.easeOutElastic,"onComplete", "CreamIconScaling", "OnCompleteTarget", gameObject));
								GameObject.Find("WaterParticles02").particleSystem.Stop();
								GameObject.Find("WaterParticles03").particleSystem.Stop();
								GameObject.Find("CreamIcon").GetComponent<tk2dButton>().enabled = true;
								GameObject.Find("TowelIcon").GetComponent<tk2dButton>().enabled = false;
								
								if (!GameObject.Find("Click").audio.isPlaying)
								{
									GameObject.Find("Click").audio.Play();	
									GameObject.Find("StarsParticals").particleSystem.Play();

								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region EmptyLayer1
		if (gameObject.transform.name == "EmptyLayer1")
		{
			Debug.Log("Cream Empty Layer Area Is Here");
			
			if (gameObject.transform.position.x > -3f)
			{
				if (gameObject.transform.position.x < 1.6f)
				{
					if (gameObject.transform.position.y > -4.63f)
					{
						if (gameObject.transform.position.y < 2.11f)
						{
							GameObject.Find("CreamLayerL").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("CreamLayerL").GetComponent<tk2dSprite>().color.a + 0.006f);
							GameObject.Find("CreamLayerR").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("CreamLayerR").GetComponent<tk2dSprite>().color.a + 0.006f);
							
							// The cream layers rise by the same 0.006 step, and only the right
							// layer's alpha decides completion.
							if (GameObject.Find("CreamLayerR").GetComponent<tk2dSprite>().color.a >= 1f)
							{
								// After this move ends, TubeScaling starts pulsing the tube icon,
								// which the line below makes clickable.
								iTween.MoveTo(GameObject.Find("EmptyLayer1"), iTween.Hash("x", 5f,"y",-1.22f, "time", 1f,"easetype",iTween.EaseType.easeOutElastic,"onComplete", "TubeScaling", "OnCompleteTarget", gameObject));
								
								// Zeroing the alpha hides both cream layers and the empty layer
								// itself at completion.
								GameObject.Find("CreamLayerL").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0);
								GameObject.Find("CreamLayerR").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0);
								GameObject.Find("EmptyLayer1").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0);

								GameObject.Find("CreamIcon").GetComponent<tk2dButton>().enabled = false;
								GameObject.Find("TubeIcon").GetComponent<tk2dButton>().enabled = true;
								
								Debug.Log("Cream Empty Layer Alpha  = 1");

								if (!GameObject.Find("Click").audio.isPlaying)
								{
									GameObject.Find("Click").audio.Play();	
									GameObject.Find("StarsParticals").particleSystem.Play();
								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region CreamSplash
		// This is the final step. It has no onComplete chain; on completion it hides the splash
		// and its layers, slides BackBtn in to x = -2.358 and disables the tube icon.
		if (gameObject.transform.name == "CreamSplash")
		{
			Debug.Log("Towel Area Is Here");
			
			if (gameObject.transform.position.x > -3f)
			{
				if (gameObject.transform.position.x < 1.6f)
				{
					if (gameObject.transform.position.y > -4.63f)
					{
						if (gameObject.transform.position.y < 2.11f)
						{
							GameObject.Find("CreamLayerLT").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("CreamLayerLT").GetComponent<tk2dSprite>().color.a + 0.006f);
							GameObject.Find("CreamLayerRT").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,GameObject.Find("CreamLayerRT").GetComponent<tk2dSprite>().color.a + 0.006f);
							
							if (GameObject.Find("CreamLayerLT").GetComponent<tk2dSprite>().color.a >= 1f)
							{
								Debug.Log("CreamMaskLayer Alpha = 1");

								GameObject.Find("CreamSplash").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0);
								GameObject.Find("CreamLayerLT").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0);
								GameObject.Find("CreamLayerRT").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0);

								iTween.MoveTo(GameObject.Find("BackBtn"), iTween.Hash("x", -2.358f,"time", 1f,"easetype",iTween.EaseType.easeOutElastic));

								GameObject.Find("TubeIcon").GetComponent<tk2dButton>().enabled = false;
								if (!GameObject.Find("Click").audio.isPlaying)
								{
									GameObject.Find("Click").audio.Play();	
									GameObject.Find("StarsParticals").particleSystem.Play();

								}
							}
						}
					}
				}
			}
		}
		#endregion

		#region Straightner
		if (gameObject.transform.name == "Straightner")
		{
			Debug.Log("Straightner Area Is Here");

			#region StraightnerNail_1
			// Each nail has its own small rectangle. Nail 1 spans x from -1.38 to -0.77 and y from
			// 1.91 to 2.41. A hit plays the sound if it is idle, starts that nail's particles and
			// sets its flag.
			if (gameObject.transform.position.x > -1.38f)
			{
				if (gameObject.transform.position.x < -0.77f)
				{
					if (gameObject.transform.position.y > 1.91f)
					{
						if (gameObject.transform.position.y < 2.41f)
						{
							Debug.Log("Nail 1 Area Is Here");
							if (!GameObject.Find("StraightnerSound").audio.isPlaying)
							{
								GameObject.Find("StraightnerSound").audio.Play();
							}
							GameObject.Find("StraightnerParticles1").particleSystem.Play();
							GameManager.Instance.b_Straightner1 = true;
							// Returning here skips the later nail tests and the all-nails check
							// for this frame. A frame inside any nail rectangle therefore never
							// finishes the step; it finishes only on a frame outside all five.
							return;
						}
					}
				}
			}
			#endregion

			#region StraightnerNail_2
			if (gameObject.transform.position.x > -0.6f)
			{
				if (gameObject.transform.position.x < -0.22f)
				{
					if (gameObject.transform.position.y > 1.91f)
					{
						if (gameObject.transform.position.y < 2.27f)
						{
							Debug.Log("Nail 2 Area Is Here");
							if (!GameObject.Find("StraightnerSound").audio.isPlaying)
							{
								GameObject.Find("StraightnerSound").audio.Play();
							}
							GameObject.Find("StraightnerParticles2").particleSystem.Play();
							GameManager.Instance.b_Straightner2 = true;
							return;
						}
					}
				}
			}
			#endregion
			
			#region StraightnerNail_3
			if (gameObject.transform.position.x > -0.16f)
			{
				if (gameObject.transform.position.x < 0.2f)
				{
					if (gameObject.transform.position.y > 1.77f)
					{
						if (gameObject.transform.position.y < 2.08f)
						{
							Debug.Log("Nail 3 Area Is Here");
							if (!GameObject.Find("StraightnerSound").audio.isPlaying)
							{
								GameObject.Find("StraightnerSound").audio.Play();
							}
							GameObject.Find("StraightnerParticles3").particleSystem.Play();
							GameManager.Instance.b_Straightner3 = true;
							return;
						}
					}
				}
			}
			#endregion
			
			#region StraightnerNail_4
			if (gameObject.transform.position.x > 0.17f)
			{
				if (gameObject.transform.position.x < 0.5f)
				{
					if (gameObject.transform.position.y > 1.49f)
					{
						if (gameObject.transform.position.y < 1.78f)
						{
							Debug.Log("Nail 4 Area Is Here");
							if (!GameObject.Find("StraightnerSound").audio.isPlaying)
							{
								GameObject.Find("StraightnerSound").audio.Play();
							}
							GameObject.Find("StraightnerParticles4").particleSystem.Play();
							GameManager.Instance.b_Straightner4 = true;
							return;
						}
					}
				}
			}
			#endregion
			
			#region StraightnerNail_5
			if (gameObject.transform.position.x > 0.47f)
			{
				if (gameObject.transform.position.x < 0.83f)
				{
					if (gameObject.transform.position.y > 0.98f)
					{
						if (gameObject.transform.position.y < 1.38f)
						{
							Debug.Log("Nail 5 Area Is Here");
							if (!GameObject.Find("StraightnerSound").audio.isPlaying)
							{
								GameObject.Find("StraightnerSound").audio.Play();
							}
							GameObject.Find("StraightnerParticles5").particleSystem.Play();
							GameManager.Instance.b_Straightner5 = true;
							return;
						}
					}
				}
			}
			#endregion

			#region Straightner All Nails
			// Requires all five flags. The flags are only ever set to true here and cleared in
			// Start, so once this passes it keeps passing on later frames; the Click check limits
			// the effect replay.
			if (GameManager.Instance.b_Straightner1 && GameManager.Instance.b_Straightner2 && GameManager.Instance.b_Straightner3 && GameManager.Instance.b_Straightner4 && GameManager.Instance.b_Straightner5)
			{
				GameObject.Find("StraightnerSound").audio.Stop();
				iTween.MoveTo(GameObject.Find("Straightner"), iTween.Hash("x", -5f, "time", 1f,"easetype",iTween.EaseType.easeOutElastic));
				iTween.ScaleTo(GameObject.Find("StraightnerIcon"), iTween.Hash("scale", new Vector3(1f,1f,1f), "speed", 0f,"easetype",iTween.EaseType.linear));

				// The next tool's icon starts pulsing after a 1 second delay, inviting the next
				// step.
				iTween.ScaleTo(GameObject.Find("CuterIcon"), iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f), "speed", 2f,"looptype",iTween.LoopType.pingPong,"delay",1f));

				if (!GameObject.Find("Click").audio.isPlaying)
				{
					GameObject.Find("Click").audio.Play();	
					GameObject.Find("StarsParticals").particleSystem.Play();

				}
			}
			#endregion
		}
		#endregion
	}

	void OnMouseUp()
	{
		// Restores the cursor hidden in OnMouseDown.
		Screen.showCursor = true;
		if (ActionUpEvent != null) 
		{
			ActionUpEvent();
		}
	}

	/// <summary>
	/// Called by iTween when the shower's exit move ends. It waits 0.5 seconds, slides the tub to x
	/// = -7 and then calls TowelScaling.
	/// </summary>
	void TubBack()
	{
		iTween.MoveTo(GameObject.Find("Tub"), iTween.Hash("x", -7f, "time", 1f,"easetype",iTween.EaseType.easeOutElastic,"onComplete", "TowelScaling", "OnCompleteTarget", gameObject,"delay",0.5f));
	}

	void TowelScaling()
	{
		// A ping-pong loop toward 0.9 scale keeps the towel icon pulsing, marking it as the next
		// tool.
		iTween.ScaleTo(GameObject.Find("TowelIcon"), iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f), "speed", 2f,"looptype",iTween.LoopType.pingPong));
	}

	void CreamIconScaling()
	{
		iTween.ScaleTo(GameObject.Find("CreamIcon"), iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f), "speed", 2f,"looptype",iTween.LoopType.pingPong));
		// Brings the towel back from x = -10, where it went on completion, to x = -7.
		iTween.MoveTo(GameObject.Find("Towel"), iTween.Hash("x", -7f, "time", 1f,"easetype",iTween.EaseType.easeOutElastic));
	}

	void TubeScaling()
	{
		// Called when EmptyLayer1's move ends, pulsing the tube icon for the CreamSplash step.
		iTween.ScaleTo(GameObject.Find("TubeIcon"), iTween.Hash("scale", new Vector3(0.9f,0.9f,0.9f), "speed", 2f,"looptype",iTween.LoopType.pingPong));
	}
}
