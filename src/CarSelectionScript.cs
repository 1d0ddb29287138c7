/*
 * Logic for the car selection screen. Start loads prices, lock values and money from PlayerPrefs.
 * Each frame it copies the showcase's carPointer into the static carNo and checks whether that car
 * is locked. For a locked car it shows the price and buy button and, on
 * PlayButtonFuntionality.STARTRACE, tries to buy it. For an unlocked car, STARTRACE loads the
 * loading scene instead.
 */
using UnityEngine;

public class CarSelectionScript : MonoBehaviour {

	public static int carNo;
	public Texture playButton;
	public Texture buyButton;
	public static int lCar;
	public GUIText carCostNo;
	public GUIText moneyText;


	private int playerMoney;
	private int[] carCost;
	/// <summary>
	/// A non-zero value means locked; only the comparison with 0 is used here.
	/// </summary>
	private int[] carLockedInfo;
	/// <summary>
	/// Start picks the size from the screen width: up to 480 gives 64×32, up to 800 gives 128×64,
	/// and anything wider gives 256×128.
	/// </summary>
	private int imageWidth;
	private int imageHeight;

	void Start () {
		carCost=new int[5];
		carLockedInfo=new int[5];
		carCost[0]=PlayerPrefs.GetInt("Ferrari");
		carCost[1]=PlayerPrefs.GetInt("Porsche");
		carCost[2]=PlayerPrefs.GetInt("Audi");
		carCost[3]=PlayerPrefs.GetInt("BMW");
		carCost[4]=PlayerPrefs.GetInt("Benz");
		carLockedInfo[0]=PlayerPrefs.GetInt("FerrariL");
		carLockedInfo[1]=PlayerPrefs.GetInt("PorscheL");
		carLockedInfo[2]=PlayerPrefs.GetInt("AudiL");
		carLockedInfo[3]=PlayerPrefs.GetInt("BMWL");
		carLockedInfo[4]=PlayerPrefs.GetInt("BenzL");
		playerMoney=PlayerPrefs.GetInt("PlayerMoney");
		moneyText.guiText.text=""+playerMoney;
		if(Screen.width<=480)
		{
			imageWidth=64;
			imageHeight=32;
		}
		else if(Screen.width<=800)
		{
			imageWidth=128;
			imageHeight=64;
		}
		else
		{
			imageWidth=256;
			imageHeight=128;
		}
	}

	void Update () {
		playerMoney=PlayerPrefs.GetInt("PlayerMoney");
		moneyText.guiText.text=""+playerMoney;
		// Needs a CarShowCaseScript on the same GameObject, and carPointer must stay in 0 to 4 to
		// index the five-slot arrays.
		carNo=(GetComponent("CarShowCaseScript")as CarShowCaseScript).carPointer;
		if(carLockedInfo[carNo]!=0)
		{
			carCostNo.guiText.text="$"+carCost[carNo];
			PlayButtonFuntionality.DISPLAYBUYBUTTON=true;
			if(PlayButtonFuntionality.STARTRACE)
			{
				// For example, with 100000 money and a BMW costing 80000, money becomes 20000,
				// BMWL is saved as 0 and the balance is stored. STARTRACE is cleared, so a second
				// press is needed to start the race.
				if(playerMoney>=carCost[carNo])
				{
					PlayButtonFuntionality.DISPLAYBUYBUTTON=false;
					playerMoney-=carCost[carNo];
					carLockedInfo[carNo]=0;
					// Only cars 1 to 4 write a lock key. SavingTheCarInfo starts FerrariL at 0, so
					// car 0 normally begins unlocked.
					switch(carNo)
					{
					case 1:
						PlayerPrefs.SetInt("PorscheL",0);
						break;
					case 2:
						PlayerPrefs.SetInt("AudiL",0);
						break;
					case 3:
						PlayerPrefs.SetInt("BMWL",0);
						break;
					case 4:
						PlayerPrefs.SetInt("BenzL",0);
						break;
					}
					PlayButtonFuntionality.STARTRACE=false;
					PlayerPrefs.SetInt("PlayerMoney",playerMoney);
				}
				else
				{	
					// When money is short, the board flag is raised and the press is used up.
					PlayButtonFuntionality.DISPLAYBOARD=true;
					PlayButtonFuntionality.STARTRACE=false;
				}
			}
		}
		else			//car is unlocked
		{
			PlayButtonFuntionality.DISPLAYBOARD=false;
			PlayButtonFuntionality.DISPLAYBUYBUTTON=false;
			carCostNo.guiText.text="";
			if(PlayButtonFuntionality.STARTRACE)
			{
				carNo=(GetComponent("CarShowCaseScript")as CarShowCaseScript).carPointer;
				// Records the current scene so the loading screen can tell which scene started the
				// load.
				LoadingImGDisplayScript.previousLoadedLevel=Application.loadedLevelName;
				Application.LoadLevel("loadingScene");
			}
		}
	}
}
