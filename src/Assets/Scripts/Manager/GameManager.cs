/*
 * Holds game-wide flags and counters in one lazily created instance that scripts such as
 * DragForHand read and write through Instance. The private constructor keeps every caller on that
 * single object.
 */
using UnityEngine;

public class GameManager
{
		private GameManager ()
		{}
	public bool check;
		private static GameManager instance;
		public int i_isObjSelected, i_isHandSelected ;                     
		public  bool isAdReady ;
		public  int i_isNPolish=0, i_isRing=0, i_isBress=0, i_isMehndi=0 ;
		public float AdTimer = 60;
		public float f_isShowerStart;
		public bool b_isSpray,b_isCream,b_isShower,b_isTowel;
		public bool b_Straightner1,b_Straightner2,b_Straightner3,b_Straightner4,b_Straightner5;
		public bool b_CreamTubePressed;
		public bool b_isPolishSelected,b_isRingSelected,b_isBressSelected,b_isMehndiSelected;
		public static GameManager Instance {
				get {
						if (instance == null) {
								instance = new GameManager ();
						}
			
						return instance;
				}
		}	
}
