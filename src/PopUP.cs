/*
 * Shows a goal or missed popup whenever goaled or missed is set: Update spawns the matching prefab
 * once, clears the flag, schedules the clone's destruction after 0.8 seconds, and grows its first
 * child while it exists. The tapFun coroutine removes any existing tap prompt, waits 0.8 seconds,
 * then spawns a new one and sets Taptoskip.
 */
using UnityEngine;
using System.Collections;

public class PopUP : MonoBehaviour
{
    public GameObject goalpref;
    public GameObject missedpref;
    public bool goaled;
    public bool missed;
    public GameObject goalClone;
    public GameObject tapclone;
    public GameObject tapprefab;
    public static PopUP instance;
    private bool inactive;
    private float GetHitEffect;
    bool active = true;
    public bool Taptoskip;

    void Start()
    {
        // Other scripts reading PopUP.instance before this Start runs get null.
        instance = this; 
    }

    // Update is called once per frame
    void Update()
    {
        if (goaled)
        {
            goalClone = Instantiate(goalpref, goalpref.transform.position, Quaternion.identity) as GameObject;
            Destroy(goalClone, 0.8f);
            // Clearing the flag means each set produces exactly one popup.
            goaled = false;
        }
        if (missed)
        {
            // The missed popup reuses goalClone, so only the newest popup gets scaled.
            goalClone = Instantiate(missedpref, missedpref.transform.position, Quaternion.identity) as GameObject;
            Destroy(goalClone, 0.8f);
            missed = false;
        }
        if (goalClone != null)
        {
            Vector3 v = goalClone.transform.GetChild(0).transform.localScale;
            if (active)
            {
                // Over the 0.8 second lifetime this adds about 0.16 to x and 0.08 to y.
                v.x += Time.deltaTime * 0.2f;
                v.y += Time.deltaTime * 0.1f;
              
            }
            if (inactive)
            {
                v.x -= Time.deltaTime * 2;
                v.y -= Time.deltaTime * 1;
               
            }
            goalClone.transform.GetChild(0).transform.localScale = v;
        }


    }
    IEnumerator tapFun()
    {
        if (GameObject.Find("TapPref(Clone)") != null)
        {
            Destroy(tapclone);
        }
        yield return new WaitForSeconds(0.8f);
        tapclone = Instantiate(tapprefab, tapprefab.transform.position, Quaternion.identity) as GameObject;
        Destroy(tapclone,1.3f);
        // Set only after the delay, once the new prompt exists.
        Taptoskip = true;

    }
}
