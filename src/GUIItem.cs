using UnityEngine;

/// <summary>
/// One image, text or button of a screen. The screen's GUIItemsManager (among its parents) shows its
/// entry and exit; _fadeCondition says whether the item's GUITexture fades in, out, both or neither.
/// </summary>
public class GUIItem : MonoBehaviour
{
	public eFadeConditions _fadeCondition;
	GUIItemsManager mManager;
	bool mbAlphaKept;
	float mfAlpha;

	/// <summary>
	/// The GUIItemsManager on this object or the nearest parent.
	/// </summary>
	public GUIItemsManager Manager
	{
		get
		{
			for (Transform t = transform; mManager == null && t != null; t = t.parent)
				mManager = t.GetComponent<GUIItemsManager>();
			return mManager;
		}
	}

	/// <summary>
	/// Shows the entry (entering) or the exit at progress 0 to 1: a faded GUITexture goes from clear
	/// to its own alpha on entry and back on exit.
	/// </summary>
	public void SetProgress(bool entering, float progress)
	{
		bool fade = entering
			? (_fadeCondition == eFadeConditions.FadeInOnly || _fadeCondition == eFadeConditions.FadeInAndOut)
			: (_fadeCondition == eFadeConditions.FadeOutOnly || _fadeCondition == eFadeConditions.FadeInAndOut);
		if (!fade || guiTexture == null)
			return;
		if (!mbAlphaKept)
		{
			mfAlpha = guiTexture.color.a;
			mbAlphaKept = true;
		}
		Color color = guiTexture.color;
		color.a = mfAlpha * (entering ? progress : 1f - progress);
		guiTexture.color = color;
	}
}
