/*
 * Exposes GroMoreNativeManager to Lua scripts through a LuaInterface state: Register builds a Lua
 * class table whose functions and fields forward to the C# object. Each static callback reads its
 * arguments from the Lua stack (slot 1 is always the target object), calls the matching instance
 * member, and returns how many values it pushed back. The paired get_/set_ callbacks read or
 * replace the callback delegates stored on the manager, so Lua code can set handlers that the
 * manager later invokes. Every callback catches C# exceptions and turns them into Lua errors
 * instead of letting them cross the native boundary.
 */
using System;
using LuaInterface;

public class GroMoreNativeManagerWrap
{
	/// <summary>
	/// Must run while the LuaState is being set up, before any script uses the class; BeginClass
	/// and EndClass bracket all registrations, so entries added after EndClass would land outside
	/// this class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming Core.Singleton<GroMoreNativeManager> as the base type lets Lua look up members of
		// that base through this class when they are not found here.
		L.BeginClass(typeof(GroMoreNativeManager), typeof(Core.Singleton<GroMoreNativeManager>));
		L.RegFunction("loadOrShowNative", loadOrShowNative);
		L.RegFunction("loadNative", loadNative);
		L.RegFunction("showNative", showNative);
		L.RegFunction("cleanView", cleanView);
		L.RegFunction("ColorToInt", ColorToInt);
		// Lua builds instances with GroMoreNativeManager.New(), which goes to
		// _CreateGroMoreNativeManager below.
		L.RegFunction("New", _CreateGroMoreNativeManager);
		// Lets Lua's tostring() work on the wrapped object instead of showing a raw userdata.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter under one field name, so in Lua both
		// obj.m_onAdLoaded = f and local f = obj.m_onAdLoaded work; the fields are all
		// delegate-typed event hooks.
		L.RegVar("m_onAdLoaded", get_m_onAdLoaded, set_m_onAdLoaded);
		L.RegVar("m_onAdLoadFail", get_m_onAdLoadFail, set_m_onAdLoadFail);
		L.RegVar("m_onAdImpressed", get_m_onAdImpressed, set_m_onAdImpressed);
		L.RegVar("m_onAdClicked", get_m_onAdClicked, set_m_onAdClicked);
		L.RegVar("m_onAdVideoStart", get_m_onAdVideoStart, set_m_onAdVideoStart);
		L.RegVar("m_onAdVideoEnd", get_m_onAdVideoEnd, set_m_onAdVideoEnd);
		L.RegVar("m_onAdVideoProgress", get_m_onAdVideoProgress, set_m_onAdVideoProgress);
		L.RegVar("m_onAdCloseButtonClicked", get_m_onAdCloseButtonClicked, set_m_onAdCloseButtonClicked);
		L.RegVar("m_startLoadingADSource", get_m_startLoadingADSource, set_m_startLoadingADSource);
		L.RegVar("m_finishLoadingADSource", get_m_finishLoadingADSource, set_m_finishLoadingADSource);
		L.RegVar("m_failToLoadADSource", get_m_failToLoadADSource, set_m_failToLoadADSource);
		L.RegVar("m_startBiddingADSource", get_m_startBiddingADSource, set_m_startBiddingADSource);
		L.RegVar("m_finishBiddingADSource", get_m_finishBiddingADSource, set_m_finishBiddingADSource);
		L.RegVar("m_failBiddingADSource", get_m_failBiddingADSource, set_m_failBiddingADSource);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGroMoreNativeManager(IntPtr L)
	{
		try
		{
			// lua_gettop gives the number of values passed in, so New accepts no arguments at all.
			int count = LuaDLL.lua_gettop(L);

			// Only the dot form GroMoreNativeManager.New() passes the count check; the colon form
			// GroMoreNativeManager:New() passes the class table as an argument, making the count
			// 1, which is rejected.
			if (count == 0)
			{
				GroMoreNativeManager obj = new GroMoreNativeManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error with this message instead of returning nil, so a wrong call
				// fails at the call site.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GroMoreNativeManager.New");
			}
		}
		catch (Exception e)
		{
			// Any exception from the constructor is turned into a Lua error; the return value is
			// what the Lua runtime expects from a function that raised.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadOrShowNative(IntPtr L)
	{
		try
		{
			// The count of 10 includes the object in slot 1, so Lua must call obj:loadOrShowNative
			// with exactly nine arguments, in the order read below.
			ToLua.CheckArgsCount(L, 10);
			// CheckObject raises a Lua error if slot 1 is not a GroMoreNativeManager, for example
			// when the method is called with a dot instead of a colon.
			GroMoreNativeManager obj = (GroMoreNativeManager)ToLua.CheckObject<GroMoreNativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			// luaL_checknumber returns a double and the cast to int drops the fraction toward
			// zero: 3.9 becomes 3 and -2.5 becomes -2, so size or position values passed from Lua
			// should already be whole numbers.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			int arg4 = (int)LuaDLL.luaL_checknumber(L, 6);
			int arg5 = (int)LuaDLL.luaL_checknumber(L, 7);
			// luaL_checkboolean requires a real Lua boolean in these slots.
			bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
			bool arg7 = LuaDLL.luaL_checkboolean(L, 9);
			bool arg8 = LuaDLL.luaL_checkboolean(L, 10);
			obj.loadOrShowNative(arg0, arg1, arg2, arg3, arg4, arg5, arg6, arg7, arg8);
			// Returns 0 because the result, if any, reaches Lua later through the callback fields,
			// not as a return value.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int loadNative(IntPtr L)
	{
		try
		{
			// Four slots: the object plus a string and two numbers, which are truncated to int the
			// same way as in loadOrShowNative.
			ToLua.CheckArgsCount(L, 4);
			GroMoreNativeManager obj = (GroMoreNativeManager)ToLua.CheckObject<GroMoreNativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			obj.loadNative(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showNative(IntPtr L)
	{
		try
		{
			// Takes only the object and one string.
			ToLua.CheckArgsCount(L, 2);
			GroMoreNativeManager obj = (GroMoreNativeManager)ToLua.CheckObject<GroMoreNativeManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.showNative(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int cleanView(IntPtr L)
	{
		try
		{
			// Takes only the object; extra arguments make the call fail rather than being ignored.
			ToLua.CheckArgsCount(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)ToLua.CheckObject<GroMoreNativeManager>(L, 1);
			obj.cleanView();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ColorToInt(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			GroMoreNativeManager obj = (GroMoreNativeManager)ToLua.CheckObject<GroMoreNativeManager>(L, 1);
			// ToColor reads slot 2 as a UnityEngine.Color; the argument count above is checked but
			// the Color conversion itself does no type check here.
			UnityEngine.Color arg0 = ToLua.ToColor(L, 2);
			int o = obj.ColorToInt(arg0);
			// The converted color is returned to Lua as a single integer, so the function reports
			// one result.
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdLoaded(IntPtr L)
	{
		// o is declared outside the try block so the catch handler can pass whatever was read from
		// slot 1 to toluaL_exception, which uses it to build the "attempt to index ... on a nil
		// value" message.
		object o = null;

		try
		{
			// ToObject does not check the type; if slot 1 is nil the cast below gives null, and
			// reading the field throws a NullReferenceException that the catch reports with the
			// nil-index message.
			o = ToLua.ToObject(L, 1);
			// The delegate stored on the manager is returned as is; it may be whatever a setter
			// last assigned.
			System.Action<string> ret = ((GroMoreNativeManager)o).m_onAdLoaded;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The same message string is used by both the getter and the setter of a field, so an
			// error shows the field name but not whether it was a read or a write.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdLoaded on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdLoadFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string, string> ret = ((GroMoreNativeManager)o).m_onAdLoadFail;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdLoadFail on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdImpressed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string> ret = ((GroMoreNativeManager)o).m_onAdImpressed;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdImpressed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string> ret = ((GroMoreNativeManager)o).m_onAdClicked;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdClicked on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdVideoStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string> ret = ((GroMoreNativeManager)o).m_onAdVideoStart;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdVideoStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdVideoEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string> ret = ((GroMoreNativeManager)o).m_onAdVideoEnd;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdVideoEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdVideoProgress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// This hook takes a string and an int, so a Lua handler set here receives a number as
			// its second argument.
			System.Action<string, int> ret = ((GroMoreNativeManager)o).m_onAdVideoProgress;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdVideoProgress on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_onAdCloseButtonClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string> ret = ((GroMoreNativeManager)o).m_onAdCloseButtonClicked;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdCloseButtonClicked on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_startLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string> ret = ((GroMoreNativeManager)o).m_startLoadingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_finishLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string> ret = ((GroMoreNativeManager)o).m_finishLoadingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_failToLoadADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// This getter and get_m_failBiddingADSource are the only ones whose delegate takes
			// four strings; a Lua handler for them should accept four parameters.
			System.Action<string, string, string, string> ret = ((GroMoreNativeManager)o).m_failToLoadADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failToLoadADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_startBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string> ret = ((GroMoreNativeManager)o).m_startBiddingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_finishBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string> ret = ((GroMoreNativeManager)o).m_finishBiddingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_failBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			System.Action<string, string, string, string> ret = ((GroMoreNativeManager)o).m_failBiddingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdLoaded(IntPtr L)
	{
		// Setters follow the same pattern as getters: slot 1 is the object and slot 2 is the new
		// value.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			// CheckDelegate converts the Lua value in slot 2 to a System.Action<string>, raising a
			// Lua error if it cannot.
			System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
			// Plain assignment replaces any handler set before, so only the most recent Lua
			// function assigned to this field is kept.
			obj.m_onAdLoaded = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdLoaded on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdLoadFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string, string> arg0 = (System.Action<string, string, string>)ToLua.CheckDelegate<System.Action<string, string, string>>(L, 2);
			obj.m_onAdLoadFail = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdLoadFail on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdImpressed(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.m_onAdImpressed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdImpressed on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.m_onAdClicked = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdClicked on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdVideoStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.m_onAdVideoStart = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdVideoStart on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdVideoEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string> arg0 = (System.Action<string>)ToLua.CheckDelegate<System.Action<string>>(L, 2);
			obj.m_onAdVideoEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdVideoEnd on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdVideoProgress(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			// The delegate type must match the field exactly, here string and int, or the
			// conversion fails.
			System.Action<string, int> arg0 = (System.Action<string, int>)ToLua.CheckDelegate<System.Action<string, int>>(L, 2);
			obj.m_onAdVideoProgress = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdVideoProgress on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_onAdCloseButtonClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.m_onAdCloseButtonClicked = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAdCloseButtonClicked on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_startLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.m_startLoadingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_finishLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.m_finishLoadingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_failToLoadADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string, string, string> arg0 = (System.Action<string, string, string, string>)ToLua.CheckDelegate<System.Action<string, string, string, string>>(L, 2);
			obj.m_failToLoadADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failToLoadADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_startBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.m_startBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_finishBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			System.Action<string, string> arg0 = (System.Action<string, string>)ToLua.CheckDelegate<System.Action<string, string>>(L, 2);
			obj.m_finishBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_failBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreNativeManager obj = (GroMoreNativeManager)o;
			// Same four-string delegate as m_failToLoadADSource; assigning it replaces the
			// previous bidding-failure handler.
			System.Action<string, string, string, string> arg0 = (System.Action<string, string, string, string>)ToLua.CheckDelegate<System.Action<string, string, string, string>>(L, 2);
			obj.m_failBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// As in every accessor, a null object from slot 1 makes the field write throw, and the
			// error is reported to Lua with this field's name.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failBiddingADSource on a nil value");
		}
	}
}
