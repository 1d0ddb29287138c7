/*
 * Draws the IMGUI minimap that CarInstantiationScript enables on MoscowTrack: player and AI car
 * icons placed from world x and z on a map texture. It follows the same steps as MiniMapScript
 * with a 650 by 1330 scene size in every screen tier, but the player's offsets change with
 * heading. Start fills four offset pairs per tier. Update copies the pair for the current heading
 * band into subx and subz, and OnGUI uses them to place the player icon.
 */
using UnityEngine;

public class MoscowMinimapScript : MonoBehaviour
{
	public Texture miniMap;
	public Transform player;
	public GameObject [] enemy;
	public Texture playerIcon1;
	public Texture playerIcon2;
	public Texture playerIcon3;
	public Texture playerIcon4;
	public Texture enemyIcon1;
	public Texture enemyIcon2;
	public Texture enemyIcon3;
	public Texture enemyIcon4;
	public Texture playerIcon;
	public Texture [] enemyIcon;
	float iconSize;
	float enemyIconSize;
	float iconHalfSize;
	float enemyiconHalfSize;
	
	public float mapOffSetX = 762;
	public float mapOffSetY = 510;
	public float mapWidth = 200.0f;
	public float mapHeight = 200.0f;
	public float sceneWidth = 500.0f;
	public float sceneHeight = 500.0f;
	
	public float posx;
	public float posy;
	public float subx;
	public float subz;
	public float carYrotation;
	float enemyCarYrotation;
	float pX,pZ;
	float playerMapX, playerMapZ;
	float enemypX,enemypZ;
	float enemyMapX, enemyMapZ;	
	public float enemySubX;
	public float enemySubZ;
	
	float tempsubX;
	float tempsubz;
	
	float tempEnemySubX;
	float tempEnemySubZ;
	
	/// <summary>
	/// Player offset pairs, one per heading band (above 30 up to 130, up to 230, up to 330, and the
	/// rest), read by Update. In the small tier all four pairs are equal, so the icon does not
	/// shift with heading there.
	/// </summary>
	public float moscowSx;
    public float moscowSy;
    public float moscowTx;
    public float moscowTy;
    public float moscowRx;
	public float moscowRy;
	public float moscowDx;
    public float moscowDy;
    
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("PlayerCar").transform;
		enemy = GameObject.FindGameObjectsWithTag("AICar");
		// Cars spawned after this Start are not drawn, and enemyIcon is sized to the count found
		// here.
		enemyIcon = new Texture[enemy.Length];
		
		if (Screen.width <= 480 || Screen.height <= 320)
		{
			mapHeight = 100 ;
			mapWidth = 50 ;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			// These subx and subz values are replaced by a heading pair in the first Update, which
			// runs before the first OnGUI.
			subx = 3650f;
			subz = 630f;
			
			sceneWidth = 650;
			sceneHeight = 1330;
			
			moscowSx = 3650;
			moscowSy = 630;
			
			moscowTx = 3650;
			moscowTy = 630;
			
			moscowRx = 3650;
			moscowRy = 630;
			
			moscowDx = 3650;
			moscowDy = 630;
			
			enemySubX = 3650f;
			enemySubZ = 640f;
			
			iconSize = 10;
			enemyIconSize = 7.5f;
		}
		else if(Screen.width <= 800)
		{
			mapHeight = 200 ;
			mapWidth = 100 ;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			subx = 3650;
			subz = 630;
			
			sceneWidth = 650;
			sceneHeight = 1330;
			
			moscowSx = 3680;
			moscowSy = 640;
			
			moscowTx = 3680;
			moscowTy = 660;
			
			moscowRx = 3680;
			moscowRy = 660;
			
			moscowDx = 3680;
			moscowDy = 660;
			
			enemySubX = 3650f;
			enemySubZ = 670f;
			iconSize = 15;
			enemyIconSize = 10;
		}
		else
		{
			mapHeight =  220;
			mapWidth =  110;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			
			subx = 3650f;
			subz = 630;
			
			sceneWidth = 650 ;
			sceneHeight = 1330;
			
			moscowSx = 3680;
			moscowSy = 620;
			
			moscowTx = 3650;
			moscowTy = 660;
			
			moscowRx = 3680;
			moscowRy = 630;
			
			moscowDx = 3650;
			moscowDy = 660;
			
			enemySubX = 3650;
			enemySubZ = 650;
			
			iconSize = 20;
			enemyIconSize = 15;
		}
		
		tempsubX = subx;
		tempsubz = subz;
		tempEnemySubX = enemySubX;
		tempEnemySubZ = enemySubZ;
		
		iconHalfSize = iconSize / 2.0f;
		enemyiconHalfSize = enemyIconSize / 2.0f;
	
	}

	void Update()
	{
		carYrotation = player.eulerAngles.y;
		// eulerAngles.y lies in [0, 360), so the last band takes headings above 330 and up to 30.
		if(carYrotation > 30.0f && carYrotation <= 130.0f)
		{
			playerIcon = playerIcon1;
			// Switching pairs moves the player icon by the change in offset times the scale. In
			// the medium tier, going from the first band to the second raises subz from 640 to
			// 660, which shifts the icon 20 * 100/650 ≈ 3.1 pixels to the right.
			subx = moscowSx;
			subz = moscowSy;
		}
		else if(carYrotation > 130.0f && carYrotation <= 230.0f)
		{
			playerIcon = playerIcon2;
			subx = moscowTx;
			subz = moscowTy;
		}
		else if(carYrotation > 230.0f && carYrotation <= 330.0f)
		{
			playerIcon = playerIcon3;
			subx = moscowRx;
			subz = moscowRy;
		}
		else if(carYrotation > 330.0f || carYrotation <= 30.0f)
		{
			playerIcon = playerIcon4;
			subx = moscowDx;
			subz = moscowDy;
		}
		
		for(int i=0; i < enemy.Length ; i++)
		{
			enemyCarYrotation = enemy[i].transform.eulerAngles.y;
			if(enemyCarYrotation > 30.0f && enemyCarYrotation <= 130.0f)
			{
				enemyIcon[i] = enemyIcon1;
			}
			else if(enemyCarYrotation > 130.0f && enemyCarYrotation <= 230.0f)
			{
				enemyIcon[i] = enemyIcon2;
			}
			else if(enemyCarYrotation > 230.0f && enemyCarYrotation <= 330.0f)
			{
				enemyIcon[i] = enemyIcon3;
			}
			else if(enemyCarYrotation > 330.0f || enemyCarYrotation <= 30.0f)
			{
				enemyIcon[i] = enemyIcon4;
			}
		}
	}
		
	float GetMapPos(float pos, float mapSize, float sceneSize) 
	{
        return (pos - subz) * (mapSize / sceneSize);
    }
	float GetMapPos1(float pos, float mapSize, float sceneSize) 
	{
        return (pos - subx) * (mapSize / sceneSize);
    }
	float GetEnemyMapPos(float pos, float mapSize, float sceneSize) 
	{
        return (pos - enemySubZ) * (mapSize / sceneSize);
    }
	float GetEnemyMapPos1(float pos, float mapSize, float sceneSize) 
	{
        return (pos - enemySubX) * (mapSize / sceneSize);
    }

	void OnGUI() 
	{
		GUI.BeginGroup(new Rect(mapOffSetX,mapOffSetY, mapWidth, mapHeight), miniMap);
		
		//player map position
		pX = GetMapPos1(player.transform.position.x, mapHeight, sceneHeight);
        pZ = GetMapPos(player.transform.position.z, mapWidth, sceneWidth);
		// Large tier at heading 90, so the offsets are 3680 and 620. A player at x 3780 gives pX =
		// 100 * 220/1330 ≈ 16.5 and y ≈ -16.5 - 10 + 220 = 193.5. At z 700, pZ = 80 * 110/650 ≈
		// 13.5 and playerMapZ ≈ 3.5, so x ≈ -3.5 and the group clips the part of the icon left of
		// the map edge.
		playerMapX = ((pX * -1.0f) - iconHalfSize) + mapHeight;
        playerMapZ = pZ - iconHalfSize ;
		GUI.DrawTexture(new Rect(playerMapZ * -1.0f,playerMapX,iconSize,iconSize),playerIcon);
		
		//enemy map pos
		for(int i=0;i<enemy.Length;i++)
		{
			// AI cars use the fixed enemySubX and enemySubZ whatever their heading.
			enemypX = GetEnemyMapPos1(enemy[i].transform.position.x, mapHeight, sceneHeight);
			enemypZ = GetEnemyMapPos(enemy[i].transform.position.z, mapWidth, sceneWidth);
			enemyMapX = ((enemypX * -1.0f) - enemyiconHalfSize) + mapHeight;
        	enemyMapZ = enemypZ - enemyiconHalfSize ;
			GUI.DrawTexture(new Rect(enemyMapZ * -1.0f,enemyMapX,enemyIconSize,enemyIconSize),enemyIcon[i]);
			
		}
		GUI.EndGroup();
	}
}
