/*
 * Exposes LuaConstructor to Lua as `Call`, `Destroy` and `__tostring`. Each wrapper checks that
 * slot 1 holds a LuaConstructor and lets it do the work, and any exception becomes a Lua error.
 */
using System;
using LuaInterface;

public class LuaInterface_LuaConstructorWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaInterface.LuaConstructor), typeof(System.Object), null);
		L.RegFunction("Call", Call);
		L.RegFunction("Destroy", Destroy);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Call(IntPtr L)
	{
		try
		{
			LuaInterface.LuaConstructor self = (LuaInterface.LuaConstructor)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaConstructor));
			// LuaConstructor.Call reads its own arguments from the stack. Its return value is the
			// number of results it pushed, which is what a Lua C function must return.
			int o = self.Call(L);
			return o;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int Destroy(IntPtr L)
	{
		try
		{
			// Destroy accepts exactly the object itself. It frees the C# side first, then calls
			// ToLua.Destroy on the same stack, and returns no values to Lua.
			ToLua.CheckArgsCount(L, 1);
			LuaInterface.LuaConstructor self = (LuaInterface.LuaConstructor)ToLua.CheckObject(L, 1, typeof(LuaInterface.LuaConstructor));
			self.Destroy();
			ToLua.Destroy(L);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
