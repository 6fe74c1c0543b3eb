/*
 * Exposes Core.Singleton<GroMoreRewardVideoManager> to Lua as Singleton_GroMoreRewardVideoManager,
 * whose one function, Instance, takes no arguments and returns the same manager on every call.
 */
using System;
using LuaInterface;

public class Core_Singleton_GroMoreRewardVideoManagerWrap
{
	public static void Register(LuaState L)
	{
		// The base class of GroMoreRewardVideoManagerWrap: Instance() gives Lua the singleton whose listener is set.
		L.BeginClass(typeof(Core.Singleton<GroMoreRewardVideoManager>), typeof(System.Object), "Singleton_GroMoreRewardVideoManager");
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
			// The first call creates the manager and runs its Initialize, which registers the SDK
			// listener.
			GroMoreRewardVideoManager o = Core.Singleton<GroMoreRewardVideoManager>.Instance();
			ToLua.PushObject(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
