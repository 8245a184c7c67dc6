/// <summary>
/// The game's shared speed settings. GameMovementScript copies the layer speeds in Start and reads
/// game_speed every frame.
/// </summary>
public class Constants {

	public static float game_speed=3f;
	public static float sand_speed=0.05f;
	public static float road_speed=0.04f;
	public static float cactus_speed=0.02f;
	public static float fog_speed=0.004f;
	public static float buildingFront_speed=0.005f;
	public static float buildingBurj_speed=0.001f;
	public static float trees_speed=0.01f;
	public static float darkcloud_speed=0.001f;
	public static float cloud_speed=0.002f;
	public static float smallcloudLeft_speed=0.0015f;
	public static float smallcloudRight_speed=0.002f;
}
