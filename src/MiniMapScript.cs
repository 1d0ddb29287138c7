/*
 * Draws an IMGUI minimap with one icon for the player car and one for each AI car, placed from
 * their world x and z. Start finds the cars by tag once, then fixes the map size, icon sizes and
 * world offsets from the screen size tier and the level name. Update picks each car's icon texture
 * from its heading. OnGUI then turns world positions into pixels inside the map group, using those
 * offsets.
 */
using UnityEngine;

public class MiniMapScript : MonoBehaviour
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
	/// <summary>
	/// Icon sizes in pixels are set per screen tier in Start, and the half sizes are derived from
	/// them there.
	/// </summary>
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
	/// <summary>
	/// World offsets subtracted from the player's x (subx) and z (subz) before scaling; enemySubX
	/// and enemySubZ do the same for AI cars.
	/// </summary>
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
	
	/// <summary>
	/// Copies of the offsets made at the end of Start; Update writes the player pair back into subx
	/// and subz every frame.
	/// </summary>
	float tempsubX;
	float tempsubz;
	float tempEnemySubX;
	float tempEnemySubZ;
	
	void Start()
	{
		player = GameObject.FindGameObjectWithTag("PlayerCar").transform;
		// Only cars that already carry the AICar tag when Start runs are tracked, and enemyIcon
		// gets one slot per car.
		enemy = GameObject.FindGameObjectsWithTag("AICar");
		enemyIcon = new Texture[enemy.Length];
		
		// Small tier if width is at most 480 or height at most 320, medium if width is at most
		// 800, large otherwise. mapOffSetY uses integer division, so a screen 600 pixels high
		// gives 300 - 150 = 150.
		if (Screen.width <= 480 || Screen.height <= 320)
		{
			mapHeight = 100f ;
			mapWidth = 50f ;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			if(Application.loadedLevelName == "ParisTrack")
			{
				subx = 3560;
				subz = 590;
				enemySubX = 3555;
				enemySubZ = 620;
			}
			else if(Application.loadedLevelName == "LondonTrack")
			{
				mapOffSetX = 10;
				mapOffSetY = Screen.height/2 -  Screen.height/4;
				mapWidth = 100;
				mapHeight = 100;
				subx = 3450;
				subz = 596;
				// The enemy offsets sit where they do on the other tracks of this tier: 5 less in x, 30
				// more in z.
				enemySubX = 3445;
				enemySubZ = 626;
			}
			else
			{
				subx = 3480;
				subz = 590;
				enemySubX = 3475f;
				enemySubZ = 620f;
			}
			iconSize = 10;
			enemyIconSize = 7.5f;
		}
		else if(Screen.width <= 800)
		{
			mapHeight = 200 ;
			mapWidth = 100 ;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			if(Application.loadedLevelName == "ParisTrack")
			{
				subx = 3550f;
				subz = 640;
				
				enemySubX = 3555;
				enemySubZ = 660;
			}
			else
			{
				subx = 3470;
				subz = 640;
				
				enemySubX = 3475f;
				enemySubZ = 660f;
			}
			iconSize = 15;
			enemyIconSize = 10;
		}
		else
		{
			mapHeight =  220;
			mapWidth =  110;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2 -  Screen.height/4;
			
			if(Application.loadedLevelName == "ParisTrack")
			{
				subx = 3550f;
				subz = 600;
				
				enemySubX = 3550;
				enemySubZ = 600;
			}
			else
			{
				subx = 3470;
				subz = 600;
				
				enemySubX = 3470f;
				enemySubZ = 630f;
			}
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
			subx = tempsubX;
			subz = tempsubz;
		}
		else if(carYrotation > 130.0f && carYrotation <= 230.0f)
		{
			playerIcon = playerIcon2;
			subx = tempsubX;
			subz = tempsubz;
		}
		else if(carYrotation > 230.0f && carYrotation <= 330.0f)
		{
			playerIcon = playerIcon3;
			subx = tempsubX;
			subz = tempsubz;
		}
		else if(carYrotation > 330.0f || carYrotation <= 30.0f)
		{
			playerIcon = playerIcon4;
			subx = tempsubX;
			subz = tempsubz;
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
		
	/// <summary>
	/// Linear world-to-map conversion: subtract the offset, then scale by map size over scene size.
	/// GetMapPos and GetEnemyMapPos take z, and the 1 variants take x.
	/// </summary>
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
		// The group draws miniMap as its background and clips the icons to the map rectangle.
		// Positions inside the group are measured from its top-left corner.
		GUI.BeginGroup(new Rect(mapOffSetX,mapOffSetY, mapWidth, mapHeight), miniMap);
		
		//player map position
		pX = GetMapPos1(player.transform.position.x, mapHeight, sceneHeight);
        pZ = GetMapPos(player.transform.position.z, mapWidth, sceneWidth);
		// World x becomes the vertical pixel position, growing upward, and world z the horizontal
		// one, growing leftward. Take the large tier on another level: the scales are 220/500 =
		// 0.44 and 110/500 = 0.22. A player at x 3570 gives pX = 100 * 0.44 = 44 and y = -44 - 10
		// + 220 = 166. At z 500, pZ = -100 * 0.22 = -22 and playerMapZ = -32, so the icon's left
		// edge is at x 32.
		playerMapX = ((pX * -1.0f) - iconHalfSize) + mapHeight;
        playerMapZ = pZ - iconHalfSize ;
		GUI.DrawTexture(new Rect(playerMapZ * -1.0f,playerMapX,iconSize,iconSize),playerIcon);
		
		//enemy map pos
		for(int i=0;i<enemy.Length;i++)
		{
			enemypX = GetEnemyMapPos1(enemy[i].transform.position.x, mapHeight, sceneHeight);
			enemypZ = GetEnemyMapPos(enemy[i].transform.position.z, mapWidth, sceneWidth);
			enemyMapX = ((enemypX * -1.0f) - enemyiconHalfSize) + mapHeight;
        	enemyMapZ = enemypZ - enemyiconHalfSize ;
			// enemyIcon[i] is set by Update, which runs before the first draw.
			GUI.DrawTexture(new Rect(enemyMapZ * -1.0f,enemyMapX,enemyIconSize,enemyIconSize),enemyIcon[i]);
			
		}
		GUI.EndGroup();
	}
}
