// Stand-in for NGUI's UISprite: only the sprite's name, which the end screen sets. Nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour {

	public string spriteName;
}
