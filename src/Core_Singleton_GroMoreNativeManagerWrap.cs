/*
 * Gives Lua a class table for Core.Singleton<GroMoreNativeManager>, whose Instance function makes
 * the singleton on first call and pushes it.
 */
using System;
using LuaInterface;

public class Core_Singleton_GroMoreNativeManagerWrap
{
	public static void Register(LuaState L)
	{
		// The base class of GroMoreNativeManagerWrap: Instance() gives Lua the singleton whose listener is set.
		L.BeginClass(typeof(Core.Singleton<GroMoreNativeManager>), typeof(System.Object), "Singleton_GroMoreNativeManager");
		L.RegFunction("Instance", Instance);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Instance(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			GroMoreNativeManager o = Core.Singleton<GroMoreNativeManager>.Instance();
			ToLua.PushObject(L, o);
			// One result: the singleton just pushed.
			return 1;
		}
		catch (Exception e)
		{
			// Returns the error marker and message for the Lua-side wrapper to raise.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
