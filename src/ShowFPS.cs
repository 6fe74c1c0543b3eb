/*
 * Counts frames in Update and recomputes an average FPS once per updateInterval seconds of real
 * time. OnGUI draws that value as a large red label, and GetFps returns it.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour
{
    public float updateInterval = 0.5f;
    private double lastInterval;
    private int frames = 0;
    private float fps;
    void Start()
    {
        lastInterval = Time.realtimeSinceStartup;
        frames = 0;
    }

    void OnGUI()
    {
        // This changes the shared GUI skin, so every other GUI label drawn with this skin also
        // uses size 50.
        GUI.skin.label.fontSize = 50;
        GUI.color = Color.red;
        GUI.Label(new Rect(0, 100, 400, 400), "FPS:" + fps.ToString("f2"));
    }

    void Update()
    {
        ++frames;
        float timeNow = Time.realtimeSinceStartup;
        if (timeNow > lastInterval + updateInterval)
        {
            // The rate covers every frame since the last reset. For example, 31 frames over 0.52 s
            // gives 59.62. Until the first interval passes, fps stays 0.
            fps = (float)(frames / (timeNow - lastInterval));
            frames = 0;
            lastInterval = timeNow;
        }
    }

    public float GetFps()
    {
        return fps;
    }
}
