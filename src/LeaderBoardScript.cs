/*
 * Can show or hide the table object it holds, and destroys that object when the component itself
 * is destroyed, clearing the reference afterward.
 */
using UnityEngine;

public class LeaderBoardScript : MonoBehaviour
{
	public GameObject _TableView;
    private GameObject mTableview;

    private bool mbScriptIsthere = false;
	// Use this for initialization
	void Start () 
	{
        mbScriptIsthere = true;
	}

    public void SetLeaderBoard(string strKey)
    {

    }

    public void SetCameraVisble(bool val)
    {
        // With no table held, the call does nothing.
        if (mTableview != null)
        {
            mTableview.SetActive(val);
        }
    }

    void OnDestroy()
    {
        mbScriptIsthere = false;

        if (mTableview != null)
        {
            Object.Destroy(mTableview);
            mTableview = null;
        }
    }
}
