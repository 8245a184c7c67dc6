/*
 * Scrolls a layered parallax backdrop and slowly tints the sky. Each frame Update shifts every
 * paired layer left by its own speed times the shared Constants.game_speed, then wraps any sprite
 * that passes endPos back toward startPos; both bounds come from sand2's position at Start. Start
 * also picks one of five colour cycles at random and runs it once per second through
 * InvokeRepeating. The cycle only writes the shared col field, and Update copies col onto the
 * background and cloud renderers every frame. Speeds are read from Constants in Start, so the
 * field initializers never reach the first Update.
 */
using UnityEngine;

public class GameMovementScript : MonoBehaviour {

	/// <summary>
	/// Wrap bounds shared by every layer, overwritten in Start whatever the Inspector holds; sand2
	/// must start at positive x for startPos to lie right of endPos, e.g. x = 20 gives startPos 20
	/// and endPos -20.
	/// </summary>
	public float startPos, endPos;

	/// <summary>
	/// Tint level on a 0 to 255 scale, divided by 255 when col is built; starting at 255 makes the
	/// first tint full on the varying channels.
	/// </summary>
	private float colourRate=255;

	/// <summary>
	/// Direction of the tint cycle; the two flags are swapped together, so exactly one is true at
	/// any time, starting with decreasing.
	/// </summary>
	private bool increseColour;
	private bool decreaseColour=true;

	public GameObject background;
	public GameObject sand1,sand2,road1,road2,cactus1,cactus2,fog1,fog2,buildingFront1,buildingFront2,buildingBurj1,buildingBurj2,trees1,trees2,darkCloud1,darkCloud2,cloud1,cloud2,smallcloudleft1,smallcloudleft2,smallcloudright1,smallcloudright2;
	/// <summary>
	/// Multiplier for every layer except buildingBurj, refreshed from Constants.game_speed at the
	/// top of each Update.
	/// </summary>
	private float game_speed=3f;
	/// <summary>
	/// Distances in world units moved per frame before the game_speed factor.
	/// </summary>
	private float sand_speed=0.05f;
	private float road_speed=0.04f;
	private float cactus_speed=0.02f;
	private float fog_speed=0.004f;
	private float buildingFront_speed=0.005f;
	private float buildingBurj_speed=0.001f;
	private float trees_speed=0.01f;
	private float darkcloud_speed=0.001f;
	private float cloud_speed=0.002f;
	private float smallcloudLeft_speed=0.0015f;
	private float smallcloudRight_speed=0.002f;
	

	/// <summary>
	/// Tint written by the active cycle and read by Update each frame.
	/// </summary>
	private Color col;
	void Awake()
	{
		// Movement in Update is a fixed step per frame with no Time.deltaTime, so on-screen scroll
		// speed is tied to the frame rate this requests.
		Application.targetFrameRate = 60;
	}
	void Start () {

		sand_speed = Constants.sand_speed;
		road_speed = Constants.road_speed;
		cactus_speed = Constants.cactus_speed;
		fog_speed = Constants.fog_speed;
		buildingFront_speed = Constants.buildingFront_speed;
		buildingBurj_speed = Constants.buildingBurj_speed;
		trees_speed = Constants.trees_speed;
		darkcloud_speed = Constants.darkcloud_speed;
		cloud_speed = Constants.cloud_speed;
		smallcloudLeft_speed = Constants.smallcloudLeft_speed;
		smallcloudRight_speed = Constants.smallcloudRight_speed;

		// Tinted renderers start white; from the first Update on they take col instead.
		background.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		darkCloud1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		darkCloud2.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		cloud1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		cloud2.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		smallcloudleft1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		smallcloudleft2.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		smallcloudright1.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);
		smallcloudright2.GetComponent<SpriteRenderer> ().color = new Color (1f, 1f, 1f);

		// Only sand2 sets the bounds; every other layer wraps against the same pair regardless of
		// its own width.
		startPos = sand2.transform.position.x;
		endPos = -sand2.transform.position.x;
		// Constants.game_speed is static, so it keeps its value across scene loads; resetting it
		// here starts each run at 3.
		Constants.game_speed=3f;
		// Integer Random.Range excludes its maximum, so num is 1 to 5 and one of the five cycles
		// always starts.
		int num=Random.Range(1,6);
		if (num == 1) {
			// Zero delay and one-second period: the tint steps by 2 of 255 per second, so one fall
			// and rise takes about 254 seconds.
			InvokeRepeating ("ChangeColourRed", 0f, 1f);		
		} else if (num == 2) {
			InvokeRepeating ("ChangeColourGreen", 0f, 1f);		
		} else if (num == 3) {
			InvokeRepeating ("ChangeColourBlue", 0f, 1f);		
		} else if (num == 4) {
			InvokeRepeating ("ChangeColourBlueGreen", 0f, 1f);		
		} else if (num == 5) {
			InvokeRepeating ("ChangeColourBlueRed", 0f, 1f);		
		} 
		else if (num == 6) {

		} 
	}

	/// <summary>
	/// Builds col from the current level before stepping it, so each call shows the value left by
	/// the previous call. Trace from 255: after 127 calls the level is 1; the next call writes col
	/// at 1/255 and steps to -1, which is below 1 and turns the cycle to rising. Rising from -1 it
	/// reaches 251, passes 250 and turns back down. Only red varies; green and blue stay full.
	/// </summary>
	void ChangeColourRed()
	{
		col = new Color (colourRate / 255, 1f, 1f);
		
		if (decreaseColour) {
			
			colourRate -= 2f;			
			if (colourRate < 1f) {
				decreaseColour = false;
				increseColour=true;
			}
			
		} else if (increseColour) {
			colourRate += 2f;
			if (colourRate > 250f) {
				decreaseColour = true;
				increseColour=false;
			}
			
		}
	}
	
	/// <summary>
	/// Same stepping and turning points as ChangeColourRed, varying only green.
	/// </summary>
	void ChangeColourGreen()
	{
		col = new Color (1f, colourRate / 255, 1f);
		
		if (decreaseColour) {
			
			colourRate -= 2f;			
			if (colourRate < 1f) {
				decreaseColour = false;
				increseColour=true;
			}
			
		} else if (increseColour) {
			colourRate += 2f;
			if (colourRate > 250f) {
				decreaseColour = true;
				increseColour=false;
			}
			
		}
	}
	
	/// <summary>
	/// Same stepping and turning points as ChangeColourRed, varying only blue.
	/// </summary>
	void ChangeColourBlue()
	{
		col = new Color (1f, 1f, colourRate / 255);
		
		if (decreaseColour) {
			
			colourRate -= 2f;			
			if (colourRate < 1f) {
				decreaseColour = false;
				increseColour=true;
			}
			
		} else if (increseColour) {
			colourRate += 2f;
			if (colourRate > 250f) {
				decreaseColour = true;
				increseColour=false;
			}
			
		}
	}

	/// <summary>
	/// Red is fixed at 225/255 instead of full while green and blue fall and rise together, so the
	/// tint moves from a near white toward a dark red and back.
	/// </summary>
	void ChangeColourBlueGreen()
	{
		col = new Color (225f/255f, colourRate / 255, colourRate / 255);
		
		if (decreaseColour) {
			
			colourRate -= 2f;			
			if (colourRate < 1f) {
				decreaseColour = false;
				increseColour=true;
			}
			
		} else if (increseColour) {
			colourRate += 2f;
			if (colourRate > 250f) {
				decreaseColour = true;
				increseColour=false;
			}
			
		}
	}

	/// <summary>
	/// Red and blue fall and rise together with green held full, so the tint moves toward green and
	/// back.
	/// </summary>
	void ChangeColourBlueRed()
	{
		col = new Color (colourRate / 255,1f,  colourRate / 255);
		
		if (decreaseColour) {
			
			colourRate -= 2f;			
			if (colourRate < 1f) {
				decreaseColour = false;
				increseColour=true;
			}
			
		} else if (increseColour) {
			colourRate += 2f;
			if (colourRate > 250f) {
				decreaseColour = true;
				increseColour=false;
			}
			
		}
	}


	// Update is called once per frame
	void Update () {

		// Reapplied every frame even though col changes only once a second; renderers not listed
		// here keep their own colours.
		background.GetComponent<SpriteRenderer> ().color = col;
		darkCloud1.GetComponent<SpriteRenderer> ().color = col;
		darkCloud2.GetComponent<SpriteRenderer> ().color = col;
		cloud1.GetComponent<SpriteRenderer> ().color = col;
		cloud2.GetComponent<SpriteRenderer> ().color = col;
		smallcloudleft1.GetComponent<SpriteRenderer> ().color = col;
		smallcloudleft2.GetComponent<SpriteRenderer> ().color = col;
		smallcloudright1.GetComponent<SpriteRenderer> ().color = col;
		smallcloudright2.GetComponent<SpriteRenderer> ().color = col;

		// Read once per frame, so a speed change made elsewhere through Constants reaches every
		// layer on the next frame.
		game_speed = Constants.game_speed;

		// Both sprites of a pair move by the same amount so their spacing holds; e.g. sand at 0.05
		// with game_speed 3 moves 0.15 units per frame, 9 units per second at 60 fps.
		sand1.transform.position=new Vector3(sand1.transform.position.x - sand_speed*game_speed, sand1.transform.position.y, sand1.transform.position.z);
		sand2.transform.position=new Vector3(sand2.transform.position.x - sand_speed*game_speed, sand2.transform.position.y, sand2.transform.position.z);

		road1.transform.position=new Vector3(road1.transform.position.x - road_speed*game_speed, road1.transform.position.y, road1.transform.position.z);
		road2.transform.position=new Vector3(road2.transform.position.x - road_speed*game_speed, road2.transform.position.y, road2.transform.position.z);
		
		cactus1.transform.position=new Vector3(cactus1.transform.position.x - cactus_speed*game_speed,cactus1.transform.position.y,cactus1.transform.position.z);
		cactus2.transform.position=new Vector3(cactus2.transform.position.x - cactus_speed*game_speed,cactus2.transform.position.y,cactus2.transform.position.z);

		fog1.transform.position=new Vector3(fog1.transform.position.x - fog_speed*game_speed,fog1.transform.position.y,fog1.transform.position.z);
		fog2.transform.position=new Vector3(fog2.transform.position.x - fog_speed*game_speed, fog2.transform.position.y,fog2.transform.position.z);

		buildingFront1.transform.position=new Vector3(buildingFront1.transform.position.x - buildingFront_speed*game_speed,buildingFront1.transform.position.y,buildingFront1.transform.position.z);
		buildingFront2.transform.position=new Vector3(buildingFront2.transform.position.x - buildingFront_speed*game_speed,buildingFront2.transform.position.y,buildingFront2.transform.position.z);

		// buildingBurj moves by its speed alone with no game_speed factor, so it keeps the same
		// pace when the game speeds up or slows down.
		buildingBurj1.transform.position=new Vector3(buildingBurj1.transform.position.x- buildingBurj_speed,buildingBurj1.transform.position.y,buildingBurj1.transform.position.z);
		buildingBurj2.transform.position=new Vector3(buildingBurj2.transform.position.x-buildingBurj_speed,buildingBurj2.transform.position.y,buildingBurj2.transform.position.z);

		trees1.transform.position=new Vector3(trees1.transform.position.x-trees_speed*game_speed,trees1.transform.position.y,trees1.transform.position.z);
		trees2.transform.position=new Vector3(trees2.transform.position.x-trees_speed*game_speed,trees2.transform.position.y,trees2.transform.position.z);


		// With a speed of 0.001 and game_speed 3, a cloud moves 0.003 units per frame and needs
		// about 13,333 frames, roughly 222 seconds at 60 fps, to cross bounds 40 units apart.
		darkCloud1.transform.position=new Vector3(darkCloud1.transform.position.x-darkcloud_speed*game_speed,darkCloud1.transform.position.y,darkCloud1.transform.position.z);
		darkCloud2.transform.position=new Vector3(darkCloud2.transform.position.x-darkcloud_speed*game_speed,darkCloud2.transform.position.y,darkCloud2.transform.position.z);

		cloud1.transform.position=new Vector3(cloud1.transform.position.x-cloud_speed*game_speed,cloud1.transform.position.y,cloud1.transform.position.z);
		cloud2.transform.position=new Vector3(cloud2.transform.position.x-cloud_speed*game_speed,cloud2.transform.position.y,cloud2.transform.position.z);

		smallcloudleft1.transform.position=new Vector3(smallcloudleft1.transform.position.x-smallcloudLeft_speed*game_speed,smallcloudleft1.transform.position.y,smallcloudleft1.transform.position.z);
		smallcloudleft2.transform.position=new Vector3(smallcloudleft2.transform.position.x-smallcloudLeft_speed*game_speed,smallcloudleft2.transform.position.y,smallcloudleft2.transform.position.z);

		smallcloudright1.transform.position=new Vector3(smallcloudright1.transform.position.x-smallcloudRight_speed*game_speed,smallcloudright1.transform.position.y,smallcloudright1.transform.position.z);
		smallcloudright2.transform.position=new Vector3(smallcloudright2.transform.position.x-smallcloudRight_speed*game_speed,smallcloudright2.transform.position.y,smallcloudright2.transform.position.z);

		// Wrapping runs after every layer has moved, within the same frame, so no sprite is drawn
		// left of endPos. Overshoot is carried over: with startPos 20 and endPos -20, x = -20.3
		// becomes 20 - 0.3 = 19.7, so no distance is lost to the step size.
		if (sand1.transform.position.x < endPos) {
			sand1.transform.position = new Vector3 (startPos - (endPos - sand1.transform.position.x), sand1.transform.position.y, sand1.transform.position.z);
		}
		
		if (sand2.transform.position.x < endPos) {
			sand2.transform.position = new Vector3 (startPos - (endPos - sand2.transform.position.x), sand2.transform.position.y, sand2.transform.position.z);
		}
		
		if (road1.transform.position.x < endPos) {
			road1.transform.position = new Vector3(startPos-(endPos -road1.transform.position.x),road1.transform.position.y, road1.transform.position.z);
		}
		
		if (road2.transform.position.x < endPos) {
			road2.transform.position = new Vector3(startPos-(endPos -road2.transform.position.x),road2.transform.position.y, road2.transform.position.z);
		}
		
		// Only x is rewritten; y and z are copied over so each layer keeps the height and depth it
		// was placed at.
		if (cactus1.transform.position.x < endPos) {
			cactus1.transform.position = new Vector3(startPos-(endPos -cactus1.transform.position.x),cactus1.transform.position.y, cactus1.transform.position.z);
		}
		
		if (cactus2.transform.position.x < endPos) {
			cactus2.transform.position = new Vector3(startPos-(endPos -cactus2.transform.position.x),cactus2.transform.position.y, cactus2.transform.position.z);
		}
		
		if (fog1.transform.position.x < endPos) {
			fog1.transform.position = new Vector3(startPos-(endPos -fog1.transform.position.x),fog1.transform.position.y, fog1.transform.position.z);
		}
		
		if (fog2.transform.position.x < endPos) {
			fog2.transform.position = new Vector3(startPos-(endPos -fog2.transform.position.x),fog2.transform.position.y, fog2.transform.position.z);
		}
		
		if (buildingFront1.transform.position.x < endPos) {
			buildingFront1.transform.position = new Vector3(startPos-(endPos -buildingFront1.transform.position.x),buildingFront1.transform.position.y, buildingFront1.transform.position.z);
		}
		
		if (buildingFront2.transform.position.x < endPos) {
			buildingFront2.transform.position = new Vector3(startPos-(endPos -buildingFront2.transform.position.x),buildingFront2.transform.position.y, buildingFront2.transform.position.z);
		}
		
		if (buildingBurj1.transform.position.x < endPos) {
			buildingBurj1.transform.position = new Vector3(startPos-(endPos -buildingBurj1.transform.position.x),buildingBurj1.transform.position.y, buildingBurj1.transform.position.z);
		}
		
		if (buildingBurj2.transform.position.x < endPos) {
			buildingBurj2.transform.position = new Vector3(startPos-(endPos -buildingBurj2.transform.position.x),buildingBurj2.transform.position.y, buildingBurj2.transform.position.z);
		}
		
		if (trees1.transform.position.x < endPos) {
			trees1.transform.position = new Vector3(startPos-(endPos -trees1.transform.position.x),trees1.transform.position.y, trees1.transform.position.z);
		}
		
		if (trees2.transform.position.x < endPos) {
			trees2.transform.position = new Vector3(startPos-(endPos -trees2.transform.position.x),trees2.transform.position.y, trees2.transform.position.z);
		}
		
		if (darkCloud1.transform.position.x < endPos) {
			darkCloud1.transform.position = new Vector3(startPos-(endPos -darkCloud1.transform.position.x),darkCloud1.transform.position.y, darkCloud1.transform.position.z);
		}
		
		if (darkCloud2.transform.position.x < endPos) {
			darkCloud2.transform.position = new Vector3(startPos-(endPos -darkCloud2.transform.position.x),darkCloud2.transform.position.y, darkCloud2.transform.position.z);
		}
		
		if (cloud1.transform.position.x < endPos) {
			cloud1.transform.position = new Vector3(startPos-(endPos -cloud1.transform.position.x),cloud1.transform.position.y, cloud1.transform.position.z);
		}
		
		if (cloud2.transform.position.x < endPos) {
			cloud2.transform.position = new Vector3(startPos-(endPos -cloud2.transform.position.x),cloud2.transform.position.y, cloud2.transform.position.z);
		}
		
		if (smallcloudleft1.transform.position.x < endPos) {
			smallcloudleft1.transform.position = new Vector3(startPos-(endPos -smallcloudleft1.transform.position.x),smallcloudleft1.transform.position.y, smallcloudleft1.transform.position.z);
		}
		
		if (smallcloudleft2.transform.position.x < endPos) {
			smallcloudleft2.transform.position = new Vector3(startPos-(endPos -smallcloudleft2.transform.position.x),smallcloudleft2.transform.position.y, smallcloudleft2.transform.position.z);
		}
		
		if (smallcloudright1.transform.position.x < endPos) {
			smallcloudright1.transform.position = new Vector3(startPos-(endPos -smallcloudright1.transform.position.x),smallcloudright1.transform.position.y, smallcloudright1.transform.position.z);
		}
		
		if (smallcloudright2.transform.position.x < endPos) {
			smallcloudright2.transform.position = new Vector3(startPos-(endPos -smallcloudright2.transform.position.x),smallcloudright2.transform.position.y, smallcloudright2.transform.position.z);
		}

	}


}
