/*
 * Holds game-wide state in one lazily created object reached through Instance. It is a plain class
 * rather than a component, so its values live in a static field, survive scene loads while the
 * application runs, and start over on restart. Drag reads and clears egg1 and egg2 so each egg can
 * be dropped only once.
 */
using UnityEngine;

public  class GameManager
{
	public Vector3 v_LastPosition=Vector3.zero;
	public Vector3 v_CurrentPosition=Vector3.zero;
	public int i_TruckNo=1;
	public int i_TruckColorNo=3;
	public int i_SelectedCar=1;
	public int i_SelectedColor=1;
	public int i_SelectedTyre=1;
	public bool b_FirstTimeGame;
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown;
	public bool	b_OneDirtDone;
	public bool	b_TwoDirtDone;
	public bool	b_ThreeDirtDone;
	public bool	b_FourDirtDone;
	public bool	b_FiveDirtDone;
	public bool	b_SixDirtDone;
	public bool b_DirstCompleted;
	public bool	b_SecondTyreDone;
	public bool	b_ThirdTyreDone;
	public bool	b_FirstTyreDone;
	public bool	b_AllTyreDone;
	public bool b_SoapFirstPos;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;
	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;
	public bool	b_TowelDone;
	public bool	b_TowelCompleted;
	public bool	b_ShinerDone;
	public bool	b_ShinerCompleted;
	public bool	b_CrackFirstDone;
	public bool	b_CrackSecondDone;
	public bool	b_AllCrackDone;
    public bool b_ExitDialogEnable;
    
    public bool b_BtnEnabled;
	
	public int i_SelectedSticker=0;
	public int i_SelectedAddon=0;
	public int i_SelectedLight=0;
	public int i_SelectedSmiley=0;
	public int i_SelectedBg=0;
	
	public float f_StickerX;
	public float f_StickerY;
	public float f_SmileyX;
	public float f_SmileyY;
	public float f_AddonX;
	public float f_AddonY;
	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;
	
	public string s_DialogObjectName=string.Empty;
	
	public bool isCarrotEnabled=false;
	public GameObject HandObject;

	public int cheesesPlaced=0;

		public   int noodlesPlaced=0;
			public int packsPlaced=0;
	/// <summary>
	/// The egg flags start false, and Drag lets an egg drop only while its flag is true, so the
	/// flag has to be set true before that egg can be placed.
	/// </summary>
	public bool egg1=false;
		public bool egg2=false;
		public bool egg3=false;
		/// <summary>
		/// Created on first access to Instance. The private constructor leaves Instance as the only
		/// way to get an object, so every caller shares the same fields.
		/// </summary>
		private static GameManager instance;
		
		private GameManager()
		{
				
		}
		public static  GameManager Instance
		{
				get
				{ 
						if(instance==null)
								 instance=new GameManager();
						return instance;
				}
				
		}
}
