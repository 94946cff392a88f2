using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Shows one screen at a time, made from the prefab of that name in _screens. LoadScreen starts the
/// current screen's exit and makes the new one at once (a root named "name(Clone)"); a screen is
/// destroyed when its exit is complete. Start loads defaultScreen, so a value set right after
/// Instantiate is the one shown.
/// </summary>
public class ScreenManager : MonoBehaviour
{
	public string defaultScreen;
	public GameObject[] _screens;
	GUIItemsManager mScreen;
	List<GUIItemsManager> mExiting;
	bool mbClosing;

	void Awake()
	{
		mExiting = new List<GUIItemsManager>();
	}

	void Start()
	{
		LoadScreen(defaultScreen);
	}

	/// <summary>
	/// The current screen exits; the screen prefab of that name is instantiated at once.
	/// </summary>
	public void LoadScreen(string name)
	{
		ExitScreen();
		foreach (GameObject prefab in _screens)
		{
			if (prefab.name == name)
			{
				GameObject screen = Instantiate(prefab) as GameObject;
				mScreen = screen.GetComponent<GUIItemsManager>();
				mScreen._screenManager = this;
				return;
			}
		}
		Debug.Log("ScreenManager: no screen " + name);
	}

	/// <summary>
	/// The current screen exits, then this object is destroyed.
	/// </summary>
	public void closeScreenManager()
	{
		ExitScreen();
		mbClosing = true;
	}

	public void DisableInput()
	{
		if (mScreen != null)
			mScreen.itemManagerInteractionDisabled = true;
	}

	public void EnableInput()
	{
		if (mScreen != null)
			mScreen.itemManagerInteractionDisabled = false;
	}

	/// <summary>
	/// Hides the current screen (deactivates it).
	/// </summary>
	public void DisableScreen()
	{
		if (mScreen != null)
			mScreen.gameObject.SetActive(false);
	}

	public void EnableScreen()
	{
		if (mScreen != null)
			mScreen.gameObject.SetActive(true);
	}

	void ExitScreen()
	{
		if (mScreen == null)
			return;
		mScreen.State = eGUI_ITEMS_MANAGER_STATE.Exiting;
		mExiting.Add(mScreen);
		mScreen = null;
	}

	/// <summary>
	/// Destroys the screens whose exit is complete (a hidden screen has nothing to show: at once).
	/// </summary>
	void LateUpdate()
	{
		for (int i = mExiting.Count - 1; i >= 0; i--)
		{
			GUIItemsManager screen = mExiting[i];
			if (screen == null)
			{
				mExiting.RemoveAt(i);
			}
			else if (screen.State == eGUI_ITEMS_MANAGER_STATE.ExitComplete || !screen.gameObject.activeInHierarchy)
			{
				Destroy(screen.gameObject);
				mExiting.RemoveAt(i);
			}
		}
		if (mbClosing && mExiting.Count == 0)
			Destroy(gameObject);
	}
}
