/*
 * Draws a minimap with icons for the PlayerCar and every AICar-tagged car. Start finds the cars
 * once and picks the map rectangle, icon sizes and world offsets for three screen size classes.
 * Update picks each car's icon from its yaw in four heading bands. For the player, the band also
 * selects the offset pair (subx, subz) that OnGUI subtracts, while enemies use one fixed pair.
 * OnGUI maps world x to the map's vertical axis and world z to its horizontal axis, both mirrored,
 * and draws the icons inside a group at the map's rectangle.
 */
using UnityEngine;

public class LondonMinimap : MonoBehaviour
{
    public Texture miniMap;
    public GameObject[] enemy;
    public Transform player;
    public Texture playerIcon1, playerIcon2, playerIcon3, playerIcon4;
	public Texture enemyIcon1, enemyIcon2, enemyIcon3, enemyIcon4;
    public Texture playerIcon;
    public Texture[] enemyIcon;
    public float mapOffSetX = 762;
    public float mapOffSetY = 510;
    public float mapWidth = 200;
    public float mapHeight = 200;
    public float sceneWidth = 500;
    public float sceneHeight = 500;

    private float iconSize;
	private float enemyIconSize;
    private float iconHalfSize;
	private float enemyiconHalfSize;
    public float posx;
    public float posy;
    public float subx;
    public float subz;
    public float  carYrotation;
    private float enemyCarYrotation;
    private float pX, pZ;
    private float playerMapX, playerMapZ;
    private float enemypX, enemypZ;
    private float enemyMapX, enemyMapZ;
    public float enemySubX, enemySubZ;
	private float tempsubX, tempsubz;
	private float tempEnemySubX, tempEnemySubZ;
    public float londonSx, londonSy;
    public float londonTx, londonTy;
    public float londonRx, londonRy;
    public float londonDx, londonDy;
    public bool londonB;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("PlayerCar").transform;
        enemy = GameObject.FindGameObjectsWithTag("AICar");
        // Sized once to the AICar count at Start, so cars that appear later are not drawn, and
        // each enemyIcon entry pairs with the enemy at the same index.
        enemyIcon = new Texture[enemy.Length];

        sceneWidth = 810;
        sceneHeight = 1000;

        // The classes are at most 480 wide or at most 320 high, then up to 800 wide, then wider.
        // In each class, mapOffSetY = h/2 - h/4 puts the map's top a quarter of the screen down;
        // for a height of 480 that is 240 - 120 = 120.
        if (Screen.width <= 480 || Screen.height<=320)
        {
            mapHeight = 100;
            mapWidth = 85;
            mapOffSetX = 10;
            mapOffSetY = Screen.height / 2 - Screen.height / 4;
            londonSx = 4000;
            londonSy = 650;

            londonTx = 4000;
            londonTy = 650;

            londonRx = 4000;
            londonRy = 580;

            londonDx = 3980;
            londonDy = 610;

			// Enemy offsets are fixed here and, unlike the player's, do not change with heading.
			enemySubX=4000;
			enemySubZ=660;

            iconSize = 10f;
			enemyIconSize = 7.5f;
        }
        else if(Screen.width<=800)
        {
			mapHeight = 150;
			mapWidth = 125;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2-(Screen.height/4);
			subx = 3470;
			subz = 640;
			enemySubX=4000;
			enemySubZ=670;
			londonSx = 4000;
			londonSy = 650;
			
			londonTx =4000;
			londonTy = 650;
			
			londonRx = 4000;
			londonRy = 580;
			
			londonDx = 4000;
			londonDy = 620;

            iconSize = 15f;
			enemyIconSize = 10f;
        }
        else
        {
			mapHeight = 150;
			mapWidth = 130;
			mapOffSetX = 10;
			mapOffSetY = Screen.height/2-(Screen.height/4);
			londonSx = 3980;
			londonSy = 610;
			
			londonTx = 3980;
			londonTy = 650;
			
			londonRx = 3980;
			londonRy = 560;
			
			londonDx = 3980;
			londonDy = 600;
            enemySubX = 3980;
            enemySubZ = 630;

            iconSize = 20f;
			enemyIconSize = 15f;
        }
        tempsubX=subx;
        tempsubz=subz;
        tempEnemySubX=enemySubX;
        tempEnemySubZ=enemySubZ;

        // Half sizes let OnGUI centre each icon on its mapped point.
        iconHalfSize = iconSize / 2;
		enemyiconHalfSize = enemyIconSize/2;
    }

    // Update is called once per frame
    void Update()
    {
            carYrotation = player.eulerAngles.y;

            // eulerAngles.y lies in [0, 360), so the last band takes headings above 330 and up to 30.
            if (carYrotation > 30 && carYrotation <= 130)
            {
                playerIcon = playerIcon1;
                // Each band has its own offset pair, so the player's dot can shift on the map when
                // its heading crosses a band edge.
                subx = londonSx;
                subz = londonSy;
            }
            else if (carYrotation > 130 && carYrotation <= 230)
            {
                playerIcon = playerIcon2;
                subx = londonTx;
                subz = londonTy;
            }
            else if (carYrotation > 230 && carYrotation <= 330)
            {
                playerIcon = playerIcon3;
                subx = londonRx;
                subz = londonRy;
            }
            else if (carYrotation > 330 || carYrotation <= 30)
            {
                playerIcon = playerIcon4;
                subx = londonDx;
                subz = londonDy;
            }

            // The same bands pick each enemy's icon, indexed in step with the enemy array.
            for (int i = 0; i < enemy.Length; i++)
            {
                enemyCarYrotation = enemy[i].transform.eulerAngles.y;

                // The same heading bands pick the enemy icons.
                if (enemyCarYrotation > 30 && enemyCarYrotation <= 130)
                {
                    enemyIcon[i] = enemyIcon1;
                }
                else if (enemyCarYrotation > 130 && enemyCarYrotation <= 230)
                {
                    enemyIcon[i] = enemyIcon2;
                }
                else if (enemyCarYrotation > 230 && enemyCarYrotation <= 330)
                {
                    enemyIcon[i] = enemyIcon3;
                }
                else if (enemyCarYrotation > 330 || enemyCarYrotation <= 30)
                {
                    enemyIcon[i] = enemyIcon4;
                }
            }
        
    }

	/// <summary>
	/// Each of these mapping methods subtracts an offset and scales by map size over scene size.
	/// GetMapPos subtracts subz and GetMapPos1 subtracts subx; the Enemy versions use enemySubZ and
	/// enemySubX. On a mid-size screen with heading 90, x = 4100 gives (4100 - 4000) * 150 / 1000 =
	/// 15.
	/// </summary>
	float GetMapPos(float pos,float mapSize,float sceneSize)
	{
		return ((pos - subz) * (mapSize / sceneSize));
	}

    float GetMapPos1(float pos, float mapSize, float sceneSize)
    {
        return ((pos - subx) * (mapSize / sceneSize));
    }
	
	float GetEnemyMapPos(float pos,float mapSize,float sceneSize)
	{
		return ((pos-enemySubZ) * (mapSize / sceneSize));
	}

    float GetEnemyMapPos1(float pos, float mapSize, float sceneSize)
    {
        return ((pos - enemySubX) * (mapSize / sceneSize));
    }

    void OnGUI()
    {
        // BeginGroup makes the rects below relative to the map's top-left corner and clips icons
        // outside it. It must be paired with the EndGroup at the end.
        GUI.BeginGroup(new Rect(mapOffSetX, mapOffSetY, mapWidth, mapHeight), miniMap);

        pX = GetMapPos1((player.transform.position.x), mapHeight, sceneHeight);
        pZ = GetMapPos((player.transform.position.z), mapWidth, sceneWidth);
        // World x runs up the map: the negation plus mapHeight puts pX 0 at the bottom edge.
        // Continuing the example, 15 gives -15 - 7.5 + 150 = 127.5 from the group's top.
        playerMapX = pX * -1 - iconHalfSize + mapHeight;
        playerMapZ = pZ - iconHalfSize;

        // World z runs leftward, because the rect's x is -playerMapZ. For example, z = 740 gives
        // pZ = 90 * 125 / 810 ≈ 13.9, which becomes 6.4 and is drawn at x ≈ -6.4.
        GUI.DrawTexture(new Rect(playerMapZ * -1, playerMapX, iconSize, iconSize), playerIcon);
       
        for(int i = 0; i < enemy.Length;i++)
        {
            enemypX = GetEnemyMapPos1(enemy[i].transform.position.x, mapHeight, sceneHeight);
            enemypZ = GetEnemyMapPos(enemy[i].transform.position.z, mapWidth, sceneWidth);
            enemyMapX = enemypX * -1 - (enemyiconHalfSize) + mapHeight;
            enemyMapZ = enemypZ - enemyiconHalfSize;
            // enemyIcon[i] must belong to enemy[i], so both arrays keep the same order and length.
            GUI.DrawTexture(new Rect(enemyMapZ* -1, enemyMapX, enemyIconSize, enemyIconSize), enemyIcon[i]);
        }

        GUI.EndGroup();
    }
}
