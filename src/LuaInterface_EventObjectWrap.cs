/*
 * Gives Lua scripts `+` and `-` operators on an EventObject. Each operator reads the event object
 * at stack slot 1 and a function at slot 2, converts the function to the event's own delegate
 * type, records it and the operation on the object, and returns the same object. Any exception is
 * turned into a Lua error.
 */
using System;
using LuaInterface;

public class LuaInterface_EventObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(LuaInterface.EventObject), typeof(System.Object), null);
		L.RegFunction("__add", op_Addition);
		L.RegFunction("__sub", op_Subtraction);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Subtraction(IntPtr L)
	{
		try
		{
			LuaInterface.EventObject self = (LuaInterface.EventObject)ToLua.CheckObject(L, 1, typeof(LuaInterface.EventObject));
			// The delegate type comes from the event object itself (self.type), so a Lua function
			// passed with `+` or `-` is converted to that exact type. The object is changed in
			// place and pushed back, so `a + f` and `a` refer to the same object.
			self.func = ToLua.CheckDelegate(self.type, L, 2);
			self.op = EventOp.Sub;
			ToLua.Push(L, self);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int op_Addition(IntPtr L)
	{
		try
		{
			LuaInterface.EventObject self = (LuaInterface.EventObject)ToLua.CheckObject(L, 1, typeof(LuaInterface.EventObject));
			self.func = ToLua.CheckDelegate(self.type, L, 2);
			self.op = EventOp.Add;
			ToLua.Push(L, self);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
