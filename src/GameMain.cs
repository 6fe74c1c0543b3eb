using LuaInterface;
using UnityEngine;

/// <summary>
/// The start of the first scene: it creates the dispatcher and the Lua state, binds the wraps,
/// runs the Lua main file and calls its global Main().
/// </summary>
public class GameMain : MonoBehaviour
{
    public string luaMainFile = "main.lua";
    private LuaState m_luaState;

    void Awake()
    {
        gameObject.AddComponent<UnityDispatcher>();
        m_luaState = new LuaState();
        LuaBinder.Bind(m_luaState);
        m_luaState.DoFile(luaMainFile);
        LuaFunction main = m_luaState.GetFunction("Main");
        main.Call();
        main.Dispose();
    }
}
