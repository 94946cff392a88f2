using UnityEngine;

/// <summary>
/// A button of a screen: a mouse press and release inside its GUITexture calls its manager's
/// OnSelectedEvent(this) while the manager is Settled and its interaction is not disabled. It shows
/// _texSelectedState while pressed. A disabled component gets no Update, so it does nothing.
/// </summary>
public class GUIItemButton : GUIItem
{
	public Texture2D _texNormalState;
	public Texture2D _texSelectedState;
	public Texture2D _texHoverState;
	public Texture2D _texDisabledState;
	bool mbPressed;
	Texture mPressedFrom;

	void Update()
	{
		GUIItemsManager manager = Manager;
		bool live = manager.State == eGUI_ITEMS_MANAGER_STATE.Settled && !manager.itemManagerInteractionDisabled;
		if (Input.GetMouseButtonDown(0) && live && guiTexture.HitTest(Input.mousePosition))
		{
			mbPressed = true;
			mPressedFrom = guiTexture.texture;
			if (_texSelectedState != null)
				guiTexture.texture = _texSelectedState;
		}
		else if (Input.GetMouseButtonUp(0) && mbPressed)
		{
			// Back to normal, unless it showed selected before the press (an active tab).
			mbPressed = false;
			Texture2D back = mPressedFrom == _texSelectedState ? _texSelectedState : _texNormalState;
			if (back != null)
				guiTexture.texture = back;
			if (live && guiTexture.HitTest(Input.mousePosition))
				manager.OnSelectedEvent(this);
		}
	}
}
