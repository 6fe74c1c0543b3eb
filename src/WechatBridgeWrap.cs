/*
 * Binds WechatBridge to Lua as a class with getInstance, three setters that each take a Lua
 * callback, and seven Send methods. Every wrapper checks the exact argument count. Every wrapper
 * except getInstance reads the bridge from stack slot 1 and the remaining arguments in order,
 * calls the bridge method and returns no results. The first argument of each Send method arrives
 * as a Lua number and is cast to int, and any C# exception is passed back to Lua as an error.
 */
using System;
using LuaInterface;

public class WechatBridgeWrap
{
	/// <summary>
	/// Binds the bridge for Lua: getInstance, the three Lua callback setters and the share
	/// senders. The Lua callbacks are LuaFunctions, released by the bridge when it is done.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Unlike the Core singleton wraps, no Lua class name is passed here.
		L.BeginClass(typeof(WechatBridge), typeof(System.Object));
		L.RegFunction("getInstance", getInstance);
		L.RegFunction("GetWechatUserInfoForLua", GetWechatUserInfoForLua);
		L.RegFunction("ToPayForLua", ToPayForLua);
		L.RegFunction("SetShareCallbackForLua", SetShareCallbackForLua);
		L.RegFunction("SendText", SendText);
		L.RegFunction("SendImage", SendImage);
		L.RegFunction("SendVideo", SendVideo);
		L.RegFunction("SendMusic", SendMusic);
		L.RegFunction("SendEmoji", SendEmoji);
		L.RegFunction("SendWebpage", SendWebpage);
		L.RegFunction("SendFile", SendFile);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		try
		{
			// getInstance is called without a receiver, and any argument fails the count check.
			ToLua.CheckArgsCount(L, 0);
			WechatBridge o = WechatBridge.getInstance();
			ToLua.PushObject(L, o);
			// Only getInstance pushes a result; every other wrapper returns 0.
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWechatUserInfoForLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Slot 1 holds the bridge itself, so Lua calls these methods with a colon:
			// bridge:SetShareCallbackForLua(f) puts bridge in slot 1 and f in slot 2.
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.GetWechatUserInfoForLua(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToPayForLua(IntPtr L)
	{
		try
		{
			// Eight slots: the bridge, six strings in the order the bridge method takes them, and
			// the callback last.
			ToLua.CheckArgsCount(L, 8);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			string arg5 = ToLua.CheckString(L, 7);
			LuaFunction arg6 = ToLua.CheckLuaFunction(L, 8);
			// The bridge method runs only after all arguments have passed their checks, so a bad
			// argument never reaches it.
			obj.ToPayForLua(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetShareCallbackForLua(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			obj.SetShareCallbackForLua(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendText(IntPtr L)
	{
		try
		{
			// Three slots: the bridge, the int and the text.
			ToLua.CheckArgsCount(L, 3);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			// luaL_checknumber returns a double and the cast truncates toward zero, so a Lua 2.7
			// arrives as 2 and -1.5 arrives as -1.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.SendText(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendImage(IntPtr L)
	{
		try
		{
			// Five slots: the bridge, the int and three strings.
			ToLua.CheckArgsCount(L, 5);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			obj.SendImage(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendVideo(IntPtr L)
	{
		try
		{
			// Six slots: the bridge, the int and four strings; SendMusic, SendEmoji, SendWebpage
			// and SendFile take the same shape.
			ToLua.CheckArgsCount(L, 6);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			obj.SendVideo(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendMusic(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			obj.SendMusic(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendEmoji(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			obj.SendEmoji(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendWebpage(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			obj.SendWebpage(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 6);
			WechatBridge obj = (WechatBridge)ToLua.CheckObject<WechatBridge>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			string arg2 = ToLua.CheckString(L, 4);
			string arg3 = ToLua.CheckString(L, 5);
			string arg4 = ToLua.CheckString(L, 6);
			obj.SendFile(arg0, arg1, arg2, arg3, arg4);
			return 0;
		}
		catch (Exception e)
		{
			// An exception thrown by the bridge call itself is reported to Lua in the same way as
			// a bad argument.
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
