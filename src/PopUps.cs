/*
 * At start, shows one of the first four images in the popup at random.
 */
using UnityEngine;

public class PopUps : MonoBehaviour 
{
	public GUITexture popUps;
	public Texture2D [] image;

	void Start () 
	{
		// Integer Random.Range excludes 4, giving indices 0 to 3.
		popUps.texture = image [UnityEngine.Random.Range (0, 4)];
	}
}
