using UnityEngine;

/// <summary>
/// Remembers where the banner ad of the current screen sits: 0 at the bottom (menus), 1 at the top.
/// </summary>
public class CurrentScreen : MonoBehaviour
{
	public static CurrentScreen instance;
	public int _iAdsOnScreenCount;

	void Awake()
	{
		instance = this;
	}
}
