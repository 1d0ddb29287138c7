/*
 * Runs the play button and a purchase flow driven by static flags that other code can set. Each
 * frame Update first chooses what is visible, then reads the left mouse button on desktop builds
 * or the first touch on phones: while held, the touched widget swaps to its pressed texture; on
 * release over the play or buy button it calls StartRace, and releasing on the board's close
 * button or outside the board hides the board. Start must run first, since it looks up the play
 * button and board widgets by name and hides the board parts.
 */
using UnityEngine;


public class PlayButtonFuntionality : MonoBehaviour {
	
	
	public static int carNo;
	
	public Texture playButtonDown;
	public Texture playButtonUp;
	
	public GUITexture playButton;
	
	public GUITexture BuyButtonGUI;
	
	public Texture buyButton;
	public Texture buyButtonOn;
	
	public static int lCar;

	
	private Transform carGenerator;

	
	public GUIText carCostText;
	public GUIText moneyText;

	private int playerMoney;
	
	
	private int[] carCost;
	
	private int[] carLockedInfo;
	public static bool STARTRACE;

	public static bool DISPLAYBUYBUTTON;
	
	public static bool DISPLAYBOARD;
	
	public GUITexture buyMoneyBoard;
	public GUITexture boardBuyButton;
	public GUITexture closeButton;
	
	public Texture boardBuyon;
	public Texture boardBuyOff;
		
	public Texture closeOn;
	public Texture closeOff;
	
	
	private int imageWidth;
	private int imageHeight;
	
	void Start () {
	
		// STARTRACE and DISPLAYBUYBUTTON are cleared here but DISPLAYBOARD is not, so being static
		// it keeps its last value across scene loads.
		STARTRACE = false;
		DISPLAYBUYBUTTON = false;
		
		playButton = GameObject.Find("play-off").guiTexture;
	
		
		buyMoneyBoard = GameObject.Find("bord").guiTexture;
		boardBuyButton = GameObject.Find("buy 2 off").guiTexture;
		closeButton = GameObject.Find("close off").guiTexture;
		

		
		boardBuyButton.guiTexture.enabled = false;
		buyMoneyBoard.guiTexture.enabled = false;
		closeButton.guiTexture.enabled = false;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// The board is checked first, so it wins over the buy button; while it shows, the play
		// button's active state is left as it was.
		if(DISPLAYBOARD)
		{
			buyMoneyBoard.guiTexture.enabled = true;
			closeButton.guiTexture.enabled = true;
			
			BuyButtonGUI.gameObject.SetActive(false);
			
			
		}
		else if(DISPLAYBUYBUTTON)
		{
			buyMoneyBoard.guiTexture.enabled = false;
			closeButton.guiTexture.enabled = false;
			
			BuyButtonGUI.gameObject.SetActive(true);
			
			playButton.gameObject.SetActive(false);
			
		}else
		{
			
			BuyButtonGUI.gameObject.SetActive(false);
			playButton.gameObject.SetActive(true);
			
		}
		
		if( Application.platform == RuntimePlatform.LinuxPlayer || Application.platform == RuntimePlatform.OSXPlayer ||
			Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsPlayer ||
			Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor)
		{
			if(Input.GetMouseButton(0))
			{
				
				if(guiTexture.HitTest(Input.mousePosition))
				{
					// The hit test uses this object's GUITexture, but the texture changed is the
					// one found as "play-off".
					playButton.texture = playButtonDown;
				}
				
				if(BuyButtonGUI.HitTest(Input.mousePosition)&& DISPLAYBUYBUTTON)
				{
					BuyButtonGUI.texture = buyButtonOn;
				}
				
				if(DISPLAYBOARD &&boardBuyButton.HitTest(Input.mousePosition))
				{
				}else if(DISPLAYBOARD &&closeButton.HitTest(Input.mousePosition))
				{
					closeButton.texture = closeOn;
				}
			
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				// Releasing over the play area starts the race only while the buy button is
				// hidden; releasing over a shown buy button starts it too.
				if(guiTexture.HitTest(Input.mousePosition) && !DISPLAYBUYBUTTON)
				{
					StartRace();
				}
				
				if(DISPLAYBUYBUTTON && BuyButtonGUI.HitTest(Input.mousePosition))
				{
					StartRace();
				}
				
				// The pressed texture is reset on any release, wherever it happens.
				if(DISPLAYBUYBUTTON)
				{
					BuyButtonGUI.texture = buyButton;	
				}else
				{
					playButton.texture = playButtonUp;	
				}
				
				// A release on the board's buy button does nothing, on the close button or
				// anywhere outside the board it hides the board, and elsewhere inside the board it
				// stays.
				if(DISPLAYBOARD &&boardBuyButton.HitTest(Input.mousePosition))
				{
				}else if(DISPLAYBOARD &&closeButton.HitTest(Input.mousePosition))
				{
					closeButton.texture = closeOff;
					DISPLAYBOARD = false;
				}else if(DISPLAYBOARD && !buyMoneyBoard.HitTest(Input.mousePosition))
				{
					DISPLAYBOARD = false;
				}
			
			}
		}
		


		if( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer || 
			Application.platform == RuntimePlatform.WP8Player)
        {         
			if(Input.touchCount>0)
			{
				Touch touch = Input.GetTouch(0);
				
				// Began, Stationary and Moved count as held and Ended as release, mirroring the
				// mouse branch above.
				if(touch.phase == TouchPhase.Began ||touch.phase == TouchPhase.Stationary ||touch.phase == TouchPhase.Moved)
				{
					if(guiTexture.HitTest(touch.position))
					{
						playButton.texture = playButtonDown;
					}
					
					if(BuyButtonGUI.HitTest(touch.position)&& DISPLAYBUYBUTTON)
					{
						BuyButtonGUI.texture = buyButtonOn;
					}
					
					if(DISPLAYBOARD &&boardBuyButton.HitTest(touch.position))
					{
					}else if(DISPLAYBOARD &&closeButton.HitTest(touch.position))
					{
						closeButton.texture = closeOn;
					}
					
				}//end of touch phase began / moved
				else if(touch.phase == TouchPhase.Ended)
				{
					if(guiTexture.HitTest(touch.position)&& !DISPLAYBUYBUTTON)
					{
						StartRace();
					}
					
					if(DISPLAYBUYBUTTON && BuyButtonGUI.HitTest(touch.position))
					{
						StartRace();
					}
					
					if(DISPLAYBUYBUTTON)
					{
						BuyButtonGUI.texture = buyButton;	
					}else
					{
						playButton.texture = playButtonUp;	
					}
					
					if(DISPLAYBOARD &&boardBuyButton.HitTest(touch.position))
					{
					}else if(DISPLAYBOARD &&closeButton.HitTest(touch.position))
					{
						closeButton.texture = closeOff;
						DISPLAYBOARD = false;
					}else if(DISPLAYBOARD && !buyMoneyBoard.HitTest(touch.position))
					{
						DISPLAYBOARD = false;
					}
					
				}// end of touch phase ended
			}// end of touch count
		}// end of touch for devices
		
	}//end of update
	
	/// <summary>
	/// Only raises flags; nothing here loads or runs the race.
	/// </summary>
	private void StartRace()
	{
		SingletonSoundClassScript.PlayMenu = true;
		STARTRACE = true;
	}
	
}
