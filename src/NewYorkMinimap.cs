/*
 * Draws an IMGUI minimap of player and AI car icons from world x and z, with a fixed 875 by 1495
 * scene size in every screen tier. Start finds the cars by tag, then sets the map size, icon
 * sizes, AI car offsets and four player offset pairs (the london fields) from the screen tier.
 * Update chooses icon textures by heading and copies the matching pair into subx and subz. OnGUI
 * converts positions to pixels inside the map group.
 */
using UnityEngine;

public class NewYorkMinimap : MonoBehaviour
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
	/// Set per tier in Start and read by Update. The x offsets match across all bands in the medium
	/// and large tiers, while the small tier sets 3980 for the last band against 4000 for the
	/// others.
	/// </summary>
	public float londonSx;
	public float londonSy;
    public float londonTx;
    public float londonTy;
    public float londonRx;
    public float londonRy;
	public float londonDx;
	public float londonDy;
    
	public bool londonB;
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("PlayerCar").transform;
		enemy = GameObject.FindGameObjectsWithTag("AICar");
		// Cars spawned after Start are not tracked, and enemyIcon has one slot per car found here.
		enemyIcon = new Texture[enemy.Length];
		
		sceneWidth = 875;
		sceneHeight = 1495;
		
		// Small tier if width is at most 480 or height at most 320, then width at most 800,
		// otherwise large. mapOffSetY uses integer division, so a screen 320 pixels high puts the
		// map 160 - 80 = 80 pixels down.
		if (Screen.width <= 480 || Screen.height <= 320)
		{
			mapHeight = 100;
			mapWidth = 85;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			londonSx = 4000;
			londonSy = 650;
            londonTx = 4000;
            londonTy = 650;
            londonRx = 4000;
            londonRy = 580;
			londonDx = 3980;
			londonDy = 610;
			enemySubX = 4000;
			enemySubZ = 660;
			iconSize = 10;
			enemyIconSize = 7.5f;
		}
		else if(Screen.width <= 800)
		{
			mapHeight = 150 ;
			mapWidth = 125  ;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			// Only this tier sets subx and subz here, and Update overwrites them with a heading
			// pair before the first draw.
			subx = 3470;
			subz = 640;
			
			enemySubX = 4000;
			enemySubZ = 670f;
			
			londonSx = 4000;
			londonSy = 650;
            londonTx = 4000;
            londonTy = 650;
            londonRx = 4000;
            londonRy = 580;
			londonDx = 4000;
			londonDy = 620;
			
			iconSize = 15;
			enemyIconSize = 10;
		}
		else
		{
			mapHeight =  150 ;
			mapWidth =  130 ;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			londonSx = 3980;
			londonSy = 610;
            londonTx = 3980;
            londonTy = 650;
            londonRx = 3980;
            londonRy = 560;
			londonDx = 3980;
			londonDy = 600;
			
			enemySubX = 3980f;
			enemySubZ = 630f;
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
		// Each heading band has its own player offset, so the icon position can be tuned per icon
		// texture. The last band takes headings above 330 and up to 30.
		if(carYrotation > 30.0f && carYrotation <= 130.0f)
		{
			playerIcon = playerIcon1;
			subx = londonSx;
			subz = londonSy;
		}
		else if(carYrotation > 130.0f && carYrotation <= 230.0f)
		{
			playerIcon = playerIcon2;
			subx = londonTx;
			subz = londonTy;
		}
		else if(carYrotation > 230.0f && carYrotation <= 330.0f)
		{
			playerIcon = playerIcon3;
			subx = londonRx;
			subz = londonRy;
		}
		else if(carYrotation > 330.0f || carYrotation <= 30.0f)
		{
			playerIcon = playerIcon4;
			subx = londonDx;
			subz = londonDy;
		}
		// AI cars use the same bands as the player, but only their icon texture changes; their
		// offsets stay fixed.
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
		// Each frame the group is drawn at mapOffSetX, mapOffSetY with miniMap as background, and
		// it clips the icons to mapWidth by mapHeight.
		GUI.BeginGroup(new Rect(mapOffSetX,mapOffSetY, mapWidth, mapHeight), miniMap);
		
		//player map position
		pX = GetMapPos1(player.transform.position.x, mapHeight, sceneHeight);
        pZ = GetMapPos(player.transform.position.z, mapWidth, sceneWidth);
		playerMapX = ((pX * -1.0f) - iconHalfSize) + mapHeight;
        playerMapZ = pZ - iconHalfSize ;
		GUI.DrawTexture(new Rect(playerMapZ * -1.0f,playerMapX,iconSize,iconSize),playerIcon);
		
		//enemy map pos
		for(int i=0;i<enemy.Length;i++)
		{
			enemypX = GetEnemyMapPos1(enemy[i].transform.position.x, mapHeight, sceneHeight);
			enemypZ = GetEnemyMapPos(enemy[i].transform.position.z, mapWidth, sceneWidth);
			// Medium tier: the scales are 150/1495 ≈ 0.1003 and 125/875 ≈ 0.1429. For an AI car at
			// x 4200 with offset 4000, 200 * 0.1003 ≈ 20.1, so y ≈ -20.1 - 5 + 150 = 124.9. At z
			// 600 with offset 670, -70 * 0.1429 = -10, minus 5 gives -15, so x = 15.
			enemyMapX = ((enemypX * -1.0f) - enemyiconHalfSize) + mapHeight;
        	enemyMapZ = enemypZ - enemyiconHalfSize ;
			GUI.DrawTexture(new Rect(enemyMapZ * -1.0f,enemyMapX,enemyIconSize,enemyIconSize),enemyIcon[i]);
			
		}
		GUI.EndGroup();
	}
}
