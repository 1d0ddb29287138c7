using UnityEngine;

/// <summary>
/// Shows a finished race's result, pays the prize and records the win. Awake loads the saved
/// PlayerMoney balance. Start takes the race number from AISpeedSetter.RACENO and, for ranks 1 to
/// 3, saves RaceNWon = 5, which RaceTypeSelection reads to mark the mode as won. Each frame Update
/// maps playerRankAtEnd to a prize of 5000, 3000, 2000 or 0 and fills the rank, time and lap texts.
/// On its first frame it adds the prize to the saved total.
/// </summary>
public class RewardingPlayerWithMoneyScript : MonoBehaviour {

	private int moneyMultiplier = 2000;
	private int totalMoney;
	public static bool playerFinishedRace;
	public int playerMoney;
	public int raceNo;
	public GUIText moneyWon;
	public GUIText rankText;
	public GUIText timeText;
	public GUIText lapText;
	/// <summary>
	/// Finishing rank, which must be set before this scene starts. Ranks 1–3 earn a prize and mark
	/// the race won; any other rank earns nothing.
	/// </summary>
	public static int playerRankAtEnd;
	/// <summary>
	/// Guards the payout so the prize is added once per scene load, not every frame.
	/// </summary>
	private bool executeOnce = true;
	public static int levelIndicator = 1; 

	/// <summary>
	/// Loads the saved balance here so the first Update can add the prize to it.
	/// </summary>
	void Awake()
	{
		     playerMoney = 0; 
			playerFinishedRace = false;
			totalMoney = PlayerPrefs.GetInt("PlayerMoney");
		executeOnce = true;
	}
		
	// Use this for initialization
	void Start () {
		raceNo = AISpeedSetter.RACENO;
		// Reads the rank once at start, so a rank set later does not record the win.
		StoreRaceResultInDevice();
	}
	
	// Update is called once per frame
	void Update () {


		switch(playerRankAtEnd)
		{
		case 1: playerMoney = 5000;
			moneyWon.guiText.text = "$"+playerMoney;
			rankText.guiText.text = ""+playerRankAtEnd;
			break;
		case 2: playerMoney = 3000;
			moneyWon.guiText.text = "$"+playerMoney;
			rankText.guiText.text = ""+playerRankAtEnd;
			break;	
		case 3: playerMoney = 2000;
			moneyWon.guiText.text = "$"+playerMoney;
			rankText.guiText.text = ""+playerRankAtEnd;
			break;
		// Rank 0, or 4 and up, shows $0 and leaves playerMoney at the 0 set in Awake, so nothing
		// is paid.
		default:
			moneyWon.guiText.text ="$"+0;
			rankText.guiText.text = ""+playerRankAtEnd;
			break;

		}

		// Shown as minutes.seconds.hundredths without zero padding; for example, 125.5 s gives
		// "2.5.50".
		timeText.guiText.text = ""+Mathf.Floor(CarCheckPointScript.playerTime/60)+"."+
			Mathf.Floor(CarCheckPointScript.playerTime>60? CarCheckPointScript.playerTime%60:CarCheckPointScript.playerTime)+"."+
				Mathf.Floor((CarCheckPointScript.playerTime-Mathf.Floor(CarCheckPointScript.playerTime))*100);
		lapText.guiText.text = ""+StartingDifferentRace.noOfLaps;

				// Runs after the switch above has set playerMoney from the rank, so the first
				// frame pays the correct prize.
				if(executeOnce==true)
					ExecuteOnlyOnce();
	}

	private void ExecuteOnlyOnce()
	{
		totalMoney += playerMoney;
		PlayerPrefs.SetInt("PlayerMoney",totalMoney);
		executeOnce = false;

	}

	private void StoreRaceResultInDevice()
	{

		switch(playerRankAtEnd)
		{
			case 1:
			case 2:
			case 3:
							// A raceNo outside 1–20 stores nothing.
							switch(raceNo)
							{
								case 1: PlayerPrefs.SetInt("Race1Won",5);
									break;
								case 2: PlayerPrefs.SetInt("Race2Won",5);
									break;
								case 3: PlayerPrefs.SetInt("Race3Won",5);
									break;
								case 4: PlayerPrefs.SetInt("Race4Won",5);
									print("SaVED");
									break;
								case 5: PlayerPrefs.SetInt("Race5Won",5);
									break;
								case 6: PlayerPrefs.SetInt("Race6Won",5);
									break;
								case 7: PlayerPrefs.SetInt("Race7Won",5);
									break;
								case 8: PlayerPrefs.SetInt("Race8Won",5);
									break;
								case 9: PlayerPrefs.SetInt("Race9Won",5);
									break;
								case 10: PlayerPrefs.SetInt("Race10Won",5);
									break;
								case 11: PlayerPrefs.SetInt("Race11Won",5);
									break;
								case 12: PlayerPrefs.SetInt("Race12Won",5);
									break;
								case 13: PlayerPrefs.SetInt("Race13Won",5);
									break;
								case 14: PlayerPrefs.SetInt("Race14Won",5);
									break;
								case 15: PlayerPrefs.SetInt("Race15Won",5);
									break;
								case 16: PlayerPrefs.SetInt("Race16Won",5);
									break;
								case 17: PlayerPrefs.SetInt("Race17Won",5);
									break;
								case 18: PlayerPrefs.SetInt("Race18Won",5);
									break;
								case 19: PlayerPrefs.SetInt("Race19Won",5);
									break;
								case 20: PlayerPrefs.SetInt("Race20Won",5);
									break;
							}
				break;
			default:break;
		}
	}
}
