using UnityEngine;

public class ParticleSystemScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		// Puts the particles on the TransparentFX sorting layer so they draw in that layer's order
		// relative to the sprites.
		particleSystem.renderer.sortingLayerName = "TransparentFX";
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
