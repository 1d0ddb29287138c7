/*
 * Animates a carousel of five GUITexture icons. Start records each icon's starting position as a
 * fixed slot, then calls checkPosition. checkPosition maps each icon whose x equals a slot x onto
 * that slot's pointer field. Each frame the arrow keys raise LeftBool or RightBool. moveLeft and
 * moveRight then slide and shrink the pointed icons using Time.deltaTime, clamp them at the target
 * slot, and call checkPosition to remap the pointers.
 */
using UnityEngine;

public class ChangingGUITexture : MonoBehaviour
{

	// Private Variables
	private GUITexture normalGUI;
	private GUITexture timeTrailGUI;
	private GUITexture dragGUI;
	private GUITexture eliminationGUI;
	private GUITexture survivalGUI;
	/// <summary>
	/// Scratch copies of x positions that each move reads from the current transform, changes and
	/// writes back.
	/// </summary>
	private float lx;
	private float x;
	private float rx;
	
	private Vector3 scaleL;
	private Vector3 scale;
	private Vector3 scaleR;
	
	// Public Variables
	public bool LeftBool;
	public bool RightBool;
	
	/// <summary>
	/// Start overwrites these inspector values with the icons' starting positions, so the scene
	/// layout defines the slots.
	/// </summary>
	public Vector3 leftPosition;
	public Vector3 frontPosition;
	public Vector3 rightPosition;
	public Vector3 leftMostPosition;
	public Vector3 rightMostPosition;
	
	/// <summary>
	/// Start's checkPosition call reassigns all five of these, since each icon then sits exactly at
	/// the slot taken from it.
	/// </summary>
	public GUITexture leftMostPointer;
	public GUITexture leftPointer;
	public GUITexture frontPointer;
	public GUITexture rightPointer;
	public GUITexture rightMostPointer;

	
	
	void Start ()
	{
		normalGUI = GameObject.Find("normalGUI").guiTexture;
		timeTrailGUI = GameObject.Find("timeTrailGUI").guiTexture;
		dragGUI = GameObject.Find("dragGUI").guiTexture;
		eliminationGUI = GameObject.Find("eliminationGUI").guiTexture;
		survivalGUI = GameObject.Find("survivalGUI").guiTexture;
		
		leftPosition = dragGUI.transform.position;
		rightPosition = timeTrailGUI.transform.position;
		frontPosition = normalGUI.transform.position;
		leftMostPosition = survivalGUI.transform.position;
		rightMostPosition = eliminationGUI.transform.position;
		
		LeftBool = false;
		RightBool = false;
		
		checkPosition();
		
	}
	
	void Update ()
	{
		// GetKey holds true for every frame the key is down, so the carousel keeps moving only
		// while an arrow is held.
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			LeftBool=true;
		}
		if(Input.GetKey(KeyCode.RightArrow))
		{
			RightBool=true;
		}
		
		// Move shifts when LeftBool or RightBool Variables become true.
		moveLeft();
		moveRight();
			
	}
	
	//moveleft function modifies the scale and position of GUIs
	private void moveLeft()
	{
		// The front icon moves toward the left slot and the left icon toward the leftmost slot.
		// Each moves 0.5 units per second in x and shrinks 0.25 per second in x and y scale. At 60
		// frames per second that is about 0.0083 in x and 0.0042 in scale per frame. So a slot gap
		// of 0.2, for example, takes 0.4 seconds of holding the key.
		if(LeftBool==true)
		{
			// As the carousel rotates, the rightmost and leftmost icons swap textures once, when the
			// front icon starts to move.
			if(frontPointer.transform.position.x==frontPosition.x)
			{
				Texture rightMostTexture=rightMostPointer.texture;
				rightMostPointer.texture=leftMostPointer.texture;
				leftMostPointer.texture=rightMostTexture;
			}
			
			if(frontPointer.transform.position.x>leftPosition.x)
			{
				x = frontPointer.transform.position.x;
				x -=0.5f*Time.deltaTime;
				
				
				scale = frontPointer.transform.localScale;
				scale.x -=0.25f*Time.deltaTime;			
				scale.y -=0.25f*Time.deltaTime;
				
				frontPointer.transform.position = new Vector3(x,frontPointer.transform.position.y,frontPointer.transform.position.z);	
				frontPointer.transform.localScale = scale;
			}
			else if(frontPointer.transform.position.x<=leftPosition.x)
			{
				// Snapping to the exact slot x matters because checkPosition compares with ==. A
				// position that overshoots by a fraction would match no slot.
				frontPointer.transform.position = new Vector3(leftPosition.x,frontPointer.transform.position.y,frontPointer.transform.position.z);
			}
			
			
			if(leftPointer.transform.position.x >leftMostPosition.x)
			{
				lx = leftPointer.transform.position.x;
				lx -=0.5f*Time.deltaTime;
				
				scaleL = leftPointer.transform.localScale;
				scaleL.x -=0.25f*Time.deltaTime;
				scaleL.y -=0.25f*Time.deltaTime;
				
				
				leftPointer.transform.position = new Vector3(lx,leftPointer.transform.position.y,leftPointer.transform.position.z);	
				leftPointer.transform.localScale = scaleL;	
			}
			else if(leftPointer.transform.position.x <=leftMostPosition.x)
			{
				leftPointer.transform.position = new Vector3(leftMostPosition.x,leftPointer.transform.position.y,leftPointer.transform.position.z);
			}
			
			// checkPosition clears LeftBool, so the next frame moves only if Update sees the arrow
			// again.
			checkPosition();
		}
		
		
		
		
	}
	
	//moveright function modifies the scale and position of GUIs
	private void moveRight()
	{
		if(RightBool==true)
		{
			// Only normalGUI is moved here, toward the right slot, at the same speed and shrink
			// rate as in moveLeft.
			if(normalGUI.transform.position.x < rightPosition.x)
			{
				x = normalGUI.transform.position.x;
				x +=0.5f*Time.deltaTime;
			
				scale = normalGUI.transform.localScale;
				scale.x -=0.25f*Time.deltaTime;			
				scale.y -=0.25f*Time.deltaTime;
				
				normalGUI.transform.position = new Vector3(x,normalGUI.transform.position.y,normalGUI.transform.position.z);	
				normalGUI.transform.localScale = scale;
				
				
				
			}
			else if(normalGUI.transform.position.x>=rightPosition.x)
			{
				normalGUI.transform.position = new Vector3(rightPosition.x,normalGUI.transform.position.y,normalGUI.transform.position.z);
			}
			
			// As with LeftBool, each right move stops after one frame unless the key is held.
			RightBool=false;
			checkPosition();
		}
	}
	
	
	//It checks position
	private void checkPosition()
	{
		// Each icon is tested in turn against the five slot x values with exact float equality,
		// and its first match assigns it to that slot's pointer. An icon between slots leaves
		// every pointer unchanged. If two icons share a slot x, the later test wins: survivalGUI
		// over eliminationGUI over dragGUI, and so on.
		if(normalGUI.transform.position.x == leftPosition.x)
		{
			leftPointer = normalGUI;
		}
		else if(normalGUI.transform.position.x ==frontPosition.x)
		{
			frontPointer = normalGUI;
		}
		else if(normalGUI.transform.position.x ==rightPosition.x)
		{
			rightPointer = normalGUI;
		}
		else if(normalGUI.transform.position.x ==leftMostPosition.x)
		{
			leftMostPointer = normalGUI;
		}			
		else if(normalGUI.transform.position.x ==rightMostPosition.x)
		{
			rightMostPointer = normalGUI;
		}
		
		if(timeTrailGUI.transform.position.x == leftPosition.x)
		{
			leftPointer = timeTrailGUI;
		}
		else if(timeTrailGUI.transform.position.x ==frontPosition.x)
		{
			frontPointer = timeTrailGUI;
		}
		else if(timeTrailGUI.transform.position.x ==rightPosition.x)
		{
			rightPointer = timeTrailGUI;
		}
		else if(timeTrailGUI.transform.position.x ==leftMostPosition.x)
		{
			leftMostPointer = timeTrailGUI;
		}			
		else if(timeTrailGUI.transform.position.x ==rightMostPosition.x)
		{
			rightMostPointer = timeTrailGUI;
		}
		
		
		if(dragGUI.transform.position.x == leftPosition.x)
		{
			leftPointer = dragGUI;
		}
		else if(dragGUI.transform.position.x ==frontPosition.x)
		{
			frontPointer = dragGUI;
		}
		else if(dragGUI.transform.position.x ==rightPosition.x)
		{
			rightPointer = dragGUI;
		}
		else if(dragGUI.transform.position.x ==leftMostPosition.x)
		{
			leftMostPointer = dragGUI;
		}			
		else if(dragGUI.transform.position.x ==rightMostPosition.x)
		{
			rightMostPointer = dragGUI;
		}
		
		
		if(eliminationGUI.transform.position.x == leftPosition.x)
		{
			leftPointer = eliminationGUI;
		}
		else if(eliminationGUI.transform.position.x ==frontPosition.x)
		{
			frontPointer = eliminationGUI;
		}
		else if(eliminationGUI.transform.position.x ==rightPosition.x)
		{
			rightPointer = eliminationGUI;
		}
		else if(eliminationGUI.transform.position.x ==leftMostPosition.x)
		{
			leftMostPointer = eliminationGUI;
		}			
		else if(eliminationGUI.transform.position.x ==rightMostPosition.x)
		{
			rightMostPointer = eliminationGUI;
		}
		
		if(survivalGUI.transform.position.x == leftPosition.x)
		{
			leftPointer = survivalGUI;
		}
		else if(survivalGUI.transform.position.x ==frontPosition.x)
		{
			frontPointer = survivalGUI;
		}
		else if(survivalGUI.transform.position.x ==rightPosition.x)
		{
			rightPointer = survivalGUI;
		}
		else if(survivalGUI.transform.position.x ==leftMostPosition.x)
		{
			leftMostPointer = survivalGUI;
		}			
		else if(survivalGUI.transform.position.x ==rightMostPosition.x)
		{
			rightMostPointer = survivalGUI;
		}
		
		// Clearing the flag here means every caller, including Start and moveRight, also resets
		// LeftBool.
		LeftBool=false;
		
	}

	

}
