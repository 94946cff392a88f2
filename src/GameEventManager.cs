/*
 * Static hub for game-wide start, over, pause and resume events, plus a shared list of spawned
 * objects to clear on restart. Each Trigger method invokes its event only when it has subscribers.
 */
using UnityEngine;
using System.Collections.Generic;
public class GameEventManager : MonoBehaviour {

    public delegate void GameEvent();
    public static event GameEvent GameStart;
    public static event GameEvent GameOver;
    public static event GameEvent Resume;
    public static event GameEvent Pause;
    private static List<GameObject> activeObject = new List<GameObject>();
    public static List<GameObject> ActiveObjectList
    {
        get
        {
            return activeObject;
        }
    }
   
    
    public static void TriggerGameStart()
    {
        if (GameStart != null)
        {
            // A game start first destroys every tracked object and drops all Pause and Resume
            // subscribers, so listeners from the previous round must subscribe again. None of this
            // happens when GameStart has no subscriber.
            TriggerObjectDestroy();
            Pause = null;
            Resume = null;
            GameStart();
        }
    }
    public static void TriggerGameOver()
    {
        if (GameOver != null)
        {
            GameOver();
        }
    }
    public static void TriggerGamePause()
    {
        if (Pause != null)
        {
            Pause();
        }

    }
    public static void TriggerGameResume()
    {
        if (Resume != null)
        {
            Resume();
        }
    }
    public static void TriggerObjectDestroy()
    {
        if (ActiveObjectList.Count > 0)
        {
            foreach (GameObject obj in ActiveObjectList)
            {
                if (obj != null)
                {
                    Destroy(obj);
                }
            }
            // The list is emptied even of entries that were already destroyed.
            ActiveObjectList.Clear();
        }
    }
}
