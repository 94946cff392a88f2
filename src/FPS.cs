/*
 * Counts frames until more than updateInterval real seconds have passed, then shows their average
 * rate as a label, e.g. 31 frames over 0.52 s gives 59.62. Awake requests 60 frames per second.
 */
using UnityEngine;

public class FPS : MonoBehaviour {

    private float lastInterval;
    private int frames;
    public float fps;
    public float updateInterval = 0.5f;

    void Awake()
    {
        Application.targetFrameRate = 60;
    }

    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void OnGUI()
    {
        GUILayout.Label("" + fps.ToString("f2"));
    }

    void Update()
    {
        frames++;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval)
        {
            fps = frames / (timeNow - lastInterval);
            frames = 0;
            lastInterval = timeNow;
        }
    }
}
