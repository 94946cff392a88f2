using UnityEngine;

/// <summary>
/// A screen with tabs and a paged strip. A drag (mouse held and moved) moves the strip (_strip, or
/// else the screen's children) along the _scrollType axis; on release it glides to the nearest of
/// _pageCount pages, _pageSize viewport units apart (the next page lies right, or below).
/// </summary>
public class ScrollAndPaging : GUIItemsManager
{
	public GameObject _cameraPrefab;
	public GameObject cameraObject;
	public GameObject _Delegate;
	public eScrollType _scrollType;
	public Transform _strip;
	public float _pageSize = 1f;
	public int _pageCount = 1;
	bool mbDragging;
	bool mbSettling;
	Vector3 mvLastMouse;
	Vector3 mvOffset;
	Vector3 mvTarget;

	/// <summary>
	/// Sets the screen up as Init does, and makes cameraObject from _cameraPrefab when one is given.
	/// </summary>
	public void InitScroll()
	{
		Init();
		if (_cameraPrefab != null)
			cameraObject = Instantiate(_cameraPrefab) as GameObject;
	}

	/// <summary>
	/// Shows the tab (index in setAsTabButton order) selected or normal.
	/// </summary>
	public void setTabButtonActive(int index, bool on)
	{
		GUIItemButton tab = mTabs[index];
		Texture2D texture = on ? tab._texSelectedState : tab._texNormalState;
		if (texture != null)
			tab.guiTexture.texture = texture;
	}

	/// <summary>
	/// Stops a drag and the glide to a page where they are.
	/// </summary>
	public void stopAllAnimations()
	{
		mbDragging = false;
		mbSettling = false;
	}

	public override void checkUserButtonInput()
	{
		if (_scrollType == eScrollType.ScorllNone)
			return;
		if (Input.GetMouseButtonDown(0) && !itemManagerInteractionDisabled)
		{
			mbDragging = true;
			mbSettling = false;
			mvLastMouse = Input.mousePosition;
		}
		else if (mbDragging && Input.GetMouseButton(0))
		{
			Vector3 delta = Input.mousePosition - mvLastMouse;
			mvLastMouse = Input.mousePosition;
			MoveStrip(new Vector3(delta.x / Screen.width, delta.y / Screen.height, 0f));
		}
		else if (mbDragging)
		{
			mbDragging = false;
			mbSettling = true;
			mvTarget = new Vector3(NearestPage(mvOffset.x, -1f), NearestPage(mvOffset.y, 1f), 0f);
		}
		if (mbSettling)
		{
			Vector3 step = (mvTarget - mvOffset) * Mathf.Min(1f, Time.deltaTime * 10f);
			if ((mvTarget - mvOffset).magnitude < 0.001f)
			{
				step = mvTarget - mvOffset;
				mbSettling = false;
			}
			MoveStrip(step);
		}
	}

	/// <summary>
	/// The offset of the page nearest to offset; direction is -1 when later pages lie at negative offsets.
	/// </summary>
	float NearestPage(float offset, float direction)
	{
		float page = Mathf.Clamp(Mathf.Round(offset * direction / _pageSize), 0f, _pageCount - 1);
		return page * _pageSize * direction;
	}

	void MoveStrip(Vector3 delta)
	{
		if (_scrollType == eScrollType.ScorllHorizontal)
			delta.y = 0f;
		if (_scrollType == eScrollType.ScorllVertical)
			delta.x = 0f;
		mvOffset += delta;
		if (_strip != null)
		{
			_strip.position += delta;
			return;
		}
		for (int i = 0; i < transform.childCount; i++)
			transform.GetChild(i).position += delta;
	}
}
