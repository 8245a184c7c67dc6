/*
 * Builds the Game Play background and the particles from Scenes, then checks how far each tile
 * pair scrolls in a frame, how a tile past the end wraps to the start, and which tints the sky
 * sprites take over 256 seconds. Tile "1" starts at x = 0 and tile "2" at x = 20, so a frame's
 * step is read straight off their x.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GamePlayTests : SceneTest {

	[Fact]
	public void ParticlesDrawOnTheTransparentFXLayer() {
		GameObject particles = Scenes.Particles();
		Engine.Frame();
		Assert.Equal("TransparentFX", particles.GetComponent<Renderer>().sortingLayerName);
	}

	[Fact]
	public void LayersScrollByTheirSpeedTimesGameSpeedAndTheBurjByItsOwn() {
		GameMovementScript movement = Scenes.GamePlay();
		// The first frame is expected to put this back to 3, so the layers move by 3 × speed:
		// sand, at 0.05, ends at -0.15 and 19.85.
		Constants.game_speed = 7f;
		Engine.Frame();
		Assert.Equal(3f, Constants.game_speed);
		var layers = new (GameObject, GameObject, float)[] {
			(movement.sand1, movement.sand2, Constants.sand_speed),
			(movement.road1, movement.road2, Constants.road_speed),
			(movement.cactus1, movement.cactus2, Constants.cactus_speed),
			(movement.fog1, movement.fog2, Constants.fog_speed),
			(movement.buildingFront1, movement.buildingFront2, Constants.buildingFront_speed),
			(movement.trees1, movement.trees2, Constants.trees_speed),
			(movement.darkCloud1, movement.darkCloud2, Constants.darkcloud_speed),
			(movement.cloud1, movement.cloud2, Constants.cloud_speed),
			(movement.smallcloudleft1, movement.smallcloudleft2, Constants.smallcloudLeft_speed),
			(movement.smallcloudright1, movement.smallcloudright2, Constants.smallcloudRight_speed),
		};
		foreach ((GameObject tile1, GameObject tile2, float speed) in layers) {
			Assert.Equal(-speed * 3f, tile1.transform.position.x, 5);
			Assert.Equal(20f - speed * 3f, tile2.transform.position.x, 5);
		}
		Assert.Equal(-Constants.buildingBurj_speed, movement.buildingBurj1.transform.position.x, 5);
		Assert.Equal(20f - Constants.buildingBurj_speed, movement.buildingBurj2.transform.position.x, 5);

		// A change to game_speed takes effect the next frame; the Burj pair ignores it.
		Constants.game_speed = 5f;
		Engine.Frame();
		// Sand has now moved by 3 + 5 = 8 times its speed, and the Burj by two of its own steps.
		Assert.Equal(-Constants.sand_speed * 8f, movement.sand1.transform.position.x, 5);
		Assert.Equal(-Constants.buildingBurj_speed * 2f, movement.buildingBurj1.transform.position.x, 5);
	}

	[Fact]
	public void ALayerPastEndPosWrapsToStartPosWithItsOvershoot() {
		GameMovementScript movement = Scenes.GamePlay();
		Engine.Frame();
		Assert.Equal(20f, movement.startPos);
		Assert.Equal(-20f, movement.endPos);
		List<GameObject> layers = new List<GameObject>();
		foreach (FieldInfo field in typeof(GameMovementScript).GetFields()) {
			// Every tile but the background is put exactly at endPos, with y and z set so the test
			// can check that the wrap keeps them.
			if (field.FieldType == typeof(GameObject) && field.Name != "background") {
				layers.Add((GameObject)field.GetValue(movement));
				layers[layers.Count - 1].transform.position = new Vector3(-20f, 1f, 2f);
			}
		}
		Engine.Frame();
		// Sand steps 0.05 × 3 = 0.15 past -20 and lands at 20 - 0.15. Every other tile steps less,
		// so it lands between 19.8 and just under 20.
		Assert.Equal(19.85f, movement.sand1.transform.position.x, 4);
		foreach (GameObject layer in layers) {
			Assert.InRange(layer.transform.position.x, 19.8f, 19.9999f);
			Assert.Equal(1f, layer.transform.position.y);
			Assert.Equal(2f, layer.transform.position.z);
		}
	}

	[Fact]
	public void SkyTintStepsOnceASecondAndTurnsAtItsBounds() {
		GameMovementScript movement = Scenes.GamePlay();
		GameObject[] sky = { movement.background, movement.darkCloud1, movement.darkCloud2, movement.cloud1, movement.cloud2, movement.smallcloudleft1, movement.smallcloudleft2, movement.smallcloudright1, movement.smallcloudright2 };
		// The rate each second's colour shows: 255 down by 2 to -1, then up to 251, then down again.
		Dictionary<int, float> shown = new Dictionary<int, float> { { 0, 255f }, { 1, 253f }, { 127, 1f }, { 128, -1f }, { 129, 1f }, { 254, 251f }, { 255, 249f } };
		// Each second takes 60 frames, so frame / 60 is the second being checked. 60 × 256 frames
		// cover seconds 0 to 255, and seconds missing from the table go unchecked.
		for (int frame = 0; frame < 60 * 256; frame++) {
			Engine.Frame();
			if (shown.ContainsKey(frame / 60)) {
				float rate = shown[frame / 60] / 255;
				// Each sky sprite must match one of these five tints built from the rate, and the
				// test does not say which. The fourth keeps red at 225/255.
				Color[] tints = { new Color(rate, 1f, 1f), new Color(1f, rate, 1f), new Color(1f, 1f, rate), new Color(225f / 255f, rate, rate), new Color(rate, 1f, rate) };
				foreach (GameObject layer in sky) {
					Assert.Contains(layer.GetComponent<SpriteRenderer>().color, tints);
				}
			}
		}
	}
}
