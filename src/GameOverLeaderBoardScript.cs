/*
 * Tracks whether the component has started and, when the component is destroyed or DestroyTable is
 * called, destroys the table object it holds and clears the reference.
 */
using UnityEngine;

public class GameOverLeaderBoardScript : MonoBehaviour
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

    void OnDestroy()
    {
        mbScriptIsthere = false;

        if (mTableview != null)
        {
            Object.Destroy(mTableview);
            // Clearing the reference makes any later call skip the destroy.
            mTableview = null;
        }
    }

    public void DestroyTable()
    {
        if (mTableview != null)
        {
            Object.Destroy(mTableview);
            mTableview = null;
        }
    }
    
    
}
