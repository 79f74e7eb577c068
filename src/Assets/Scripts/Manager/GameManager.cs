using UnityEngine;

public class GameManager
{
		private GameManager ()
		{}
	public bool check;
		private static GameManager instance;
		public int i_isObjSelected, i_isHnadSelected_1 ;                     
		public  bool isAdReady ;
		public  int i_isNPolish=0, i_isRing=0, i_isBress=0, i_isMehndi=0 ;
		public float TimerObject = 60;
		public float f_isShwerStart;
		public bool b_isSpray,b_isCream,b_isShawer,b_isTowel;
		public bool b_Sraightner1,b_Sraightner2,b_Sraightner3,b_Sraightner4,b_Sraightner5;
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
