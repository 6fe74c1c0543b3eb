using UnityEngine;

/// <summary>
/// The game's log, handed on to Unity's.
/// </summary>
public static class Debuger
{
    public static void Log(object message)
    {
        Debug.Log(message);
    }
}
