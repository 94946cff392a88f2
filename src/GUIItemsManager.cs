using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Base of every screen. Init collects the screen's GUIItems and starts the entry; the states then run
/// from LateUpdate, since the subclasses declare their own Awake, Start and Update: Enter while the
/// items come in, Settled (checkUserButtonInput each frame, buttons answer), Exiting once State is set
/// so, then ExitComplete with OnExitAnimationCompleted and onExitCompleteCallBack.
/// </summary>
public class GUIItemsManager : MonoBehaviour
{
	public delegate void ExitCompleteCallBack();

	/// <summary>
	/// Seconds the items take to come in, and to go out.
	/// </summary>
	public const float ANIMATION_TIME = 0.25f;

	public ScreenManager _screenManager;
	public bool itemManagerInteractionDisabled;
	public ExitCompleteCallBack onExitCompleteCallBack;
	protected eGUI_ITEMS_MANAGER_STATE meState;
	protected List<GUIItem> mItems;
	protected List<GUIItemButton> mTabs;
	float mfTime;

	/// <summary>
	/// Setting Exiting starts the exit of the items.
	/// </summary>
	public eGUI_ITEMS_MANAGER_STATE State
	{
		get { return meState; }
		set
		{
			if (value == eGUI_ITEMS_MANAGER_STATE.Exiting && meState != eGUI_ITEMS_MANAGER_STATE.Exiting &&
				meState != eGUI_ITEMS_MANAGER_STATE.ExitComplete)
				mfTime = 0f;
			meState = value;
		}
	}

	/// <summary>
	/// Collects the screen's GUIItems (its active children) and starts their entry.
	/// </summary>
	public void Init()
	{
		mItems = new List<GUIItem>(GetComponentsInChildren<GUIItem>());
		mTabs = new List<GUIItemButton>();
		mfTime = 0f;
		ShowItems();
	}

	/// <summary>
	/// Registers the button item of that name as the next tab; a name the screen lacks is ignored.
	/// </summary>
	public void setAsTabButton(string name)
	{
		foreach (GUIItem item in mItems)
		{
			if (item.name == name && item is GUIItemButton)
			{
				mTabs.Add((GUIItemButton)item);
				return;
			}
		}
	}

	public virtual void OnSelectedEvent(GUIItem item)
	{
	}

	public virtual void OnEntryAnimationCompleted()
	{
	}

	public virtual void OnExitAnimationCompleted()
	{
	}

	/// <summary>
	/// Runs each frame while Settled.
	/// </summary>
	public virtual void checkUserButtonInput()
	{
	}

	void LateUpdate()
	{
		if (mItems == null)
			return;
		if (meState == eGUI_ITEMS_MANAGER_STATE.Enter || meState == eGUI_ITEMS_MANAGER_STATE.Exiting)
		{
			mfTime += Time.deltaTime;
			ShowItems();
			if (mfTime < ANIMATION_TIME)
				return;
			if (meState == eGUI_ITEMS_MANAGER_STATE.Enter)
			{
				meState = eGUI_ITEMS_MANAGER_STATE.Settled;
				OnEntryAnimationCompleted();
			}
			else
			{
				meState = eGUI_ITEMS_MANAGER_STATE.ExitComplete;
				OnExitAnimationCompleted();
				if (onExitCompleteCallBack != null)
					onExitCompleteCallBack();
			}
		}
		else if (meState == eGUI_ITEMS_MANAGER_STATE.Settled)
		{
			checkUserButtonInput();
		}
	}

	void ShowItems()
	{
		float progress = Mathf.Clamp01(mfTime / ANIMATION_TIME);
		foreach (GUIItem item in mItems)
		{
			if (item != null)
				item.SetProgress(meState == eGUI_ITEMS_MANAGER_STATE.Enter, progress);
		}
	}
}
