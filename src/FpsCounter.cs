using UnityEngine;

public class FpsCounter : MonoBehaviour
{
  private float lastInterval; // Last interval end time
  private int frames = 0; // Frames over current interval
  private float fps; // Current FPS
  public float updateInterval = 0.5f; //How often should the number update

  // Use this for initialization
  void Start ()
  {
     lastInterval = Time.realtimeSinceStartup;
     frames = 0;
  }

  void OnGUI ()
  {
     // Sets the target frame rate to 400 on every GUI call.
     Application.targetFrameRate = 400;
     GUILayout.BeginHorizontal();
     GUILayout.Space(100);
     GUILayout.Label(string.Empty + fps.ToString("f2"));
     GUILayout.EndHorizontal();
  }

  void Update () {
     ++frames;
     // Real time is used, so timeScale changes do not affect the reading.
     float timeNow = Time.realtimeSinceStartup;
     if( timeNow > lastInterval + updateInterval )
     {
        // Average over the interval; 30 frames in 0.5 s gives 60.
        fps = frames / (timeNow - lastInterval);
        frames = 0;
        lastInterval = timeNow;
     }
  }
}
