/*
 * Exposes GroMoreInterstitialAdManager to Lua scripts through ToLua bindings. Register declares
 * the class with Core.Singleton<GroMoreInterstitialAdManager> as its base type. It binds three
 * instance methods, a constructor, tostring, and a getter/setter pair for each of fifteen delegate
 * fields. Each callback reads its arguments from the Lua stack by position, with slot 1 holding
 * the manager instance. It then calls the C# member and returns how many values it pushed back.
 * Exceptions raised inside a callback become Lua errors through toluaL_exception and do not escape
 * into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// A holder for static binding callbacks; it keeps no state, and every function works only on the
/// Lua stack it is handed.
/// </summary>
public class GroMoreInterstitialAdManagerWrap
{
	/// <summary>
	/// The strings given to RegFunction and RegVar are the keys Lua code indexes, so renaming one
	/// breaks every script that uses it; all registrations must stay between BeginClass and
	/// EndClass to land on this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Naming the Singleton type as base makes the class metatable chain to that type's
		// bindings, so members registered there are reachable from a manager instance in Lua.
		L.BeginClass(typeof(GroMoreInterstitialAdManager), typeof(Core.Singleton<GroMoreInterstitialAdManager>));
		L.RegFunction("addAutoLoadAdPlacementID", new LuaCSFunction(addAutoLoadAdPlacementID));
		L.RegFunction("removeAutoLoadAdPlacementID", new LuaCSFunction(removeAutoLoadAdPlacementID));
		L.RegFunction("loadOrShowInterstitialAd", new LuaCSFunction(loadOrShowInterstitialAd));
		// Lua creates an instance with GroMoreInterstitialAdManager.New(), which is routed to the
		// wrapper below rather than to any C# method named New.
		L.RegFunction("New", new LuaCSFunction(_CreateGroMoreInterstitialAdManager));
		// op_ToString gives Lua's tostring a readable string for the userdata instead of a raw
		// address.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar pairs a getter and a setter, so Lua reads the field with
		// obj.m_onInterstitialAdClick and assigns it with obj.m_onInterstitialAdClick = fn; the
		// same pattern repeats for the fourteen fields below.
		L.RegVar("m_onInterstitialAdClick", new LuaCSFunction(get_m_onInterstitialAdClick), new LuaCSFunction(set_m_onInterstitialAdClick));
		L.RegVar("m_onInterstitialAdClose", new LuaCSFunction(get_m_onInterstitialAdClose), new LuaCSFunction(set_m_onInterstitialAdClose));
		L.RegVar("m_onInterstitialAdEndPlayingVideo", new LuaCSFunction(get_m_onInterstitialAdEndPlayingVideo), new LuaCSFunction(set_m_onInterstitialAdEndPlayingVideo));
		L.RegVar("m_onInterstitialAdFailedToPlayVideo", new LuaCSFunction(get_m_onInterstitialAdFailedToPlayVideo), new LuaCSFunction(set_m_onInterstitialAdFailedToPlayVideo));
		L.RegVar("m_onInterstitialAdLoad", new LuaCSFunction(get_m_onInterstitialAdLoad), new LuaCSFunction(set_m_onInterstitialAdLoad));
		L.RegVar("m_onInterstitialAdLoadFail", new LuaCSFunction(get_m_onInterstitialAdLoadFail), new LuaCSFunction(set_m_onInterstitialAdLoadFail));
		L.RegVar("m_onInterstitialAdShow", new LuaCSFunction(get_m_onInterstitialAdShow), new LuaCSFunction(set_m_onInterstitialAdShow));
		L.RegVar("m_onInterstitialAdStartPlayingVideo", new LuaCSFunction(get_m_onInterstitialAdStartPlayingVideo), new LuaCSFunction(set_m_onInterstitialAdStartPlayingVideo));
		L.RegVar("m_onInterstitialAdFailedToShow", new LuaCSFunction(get_m_onInterstitialAdFailedToShow), new LuaCSFunction(set_m_onInterstitialAdFailedToShow));
		L.RegVar("m_startLoadingADSource", new LuaCSFunction(get_m_startLoadingADSource), new LuaCSFunction(set_m_startLoadingADSource));
		L.RegVar("m_finishLoadingADSource", new LuaCSFunction(get_m_finishLoadingADSource), new LuaCSFunction(set_m_finishLoadingADSource));
		L.RegVar("m_failToLoadADSource", new LuaCSFunction(get_m_failToLoadADSource), new LuaCSFunction(set_m_failToLoadADSource));
		L.RegVar("m_startBiddingADSource", new LuaCSFunction(get_m_startBiddingADSource), new LuaCSFunction(set_m_startBiddingADSource));
		L.RegVar("m_finishBiddingADSource", new LuaCSFunction(get_m_finishBiddingADSource), new LuaCSFunction(set_m_finishBiddingADSource));
		L.RegVar("m_failBiddingADSource", new LuaCSFunction(get_m_failBiddingADSource), new LuaCSFunction(set_m_failBiddingADSource));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds keep this static method callable from
	/// native Lua, which invokes it through the LuaCSFunction delegate.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGroMoreInterstitialAdManager(IntPtr L)
	{
		try
		{
			// lua_gettop reports how many values sit on the stack, which here is the argument
			// count; New() gives 0 and builds an instance, while New(1) gives 1 and falls into the
			// error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				GroMoreInterstitialAdManager obj = new GroMoreInterstitialAdManager();
				// The new userdata is left on the stack, and returning 1 tells Lua the call
				// produced exactly one result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error; its return value exists only to satisfy the int
				// signature of a LuaCSFunction.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GroMoreInterstitialAdManager.New");
			}
		}
		catch (Exception e)
		{
			// Converts any C# exception from the constructor into a Lua error so it does not
			// unwind across the native call boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int addAutoLoadAdPlacementID(IntPtr L)
	{
		try
		{
			// Called with colon syntax, mgr:addAutoLoadAdPlacementID(id), the instance fills slot
			// 1 and the id fills slot 2; a dot call with only the id gives a count of 1 and raises
			// an error here.
			ToLua.CheckArgsCount(L, 2);
			// CheckObject raises a Lua error when slot 1 is not a GroMoreInterstitialAdManager, so
			// the cast that follows cannot fail.
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)ToLua.CheckObject<GroMoreInterstitialAdManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.addAutoLoadAdPlacementID(arg0);
			// Returning 0 pushes nothing back, so the Lua call evaluates to no values.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int removeAutoLoadAdPlacementID(IntPtr L)
	{
		try
		{
			// Same contract as the add binding: exactly the instance plus one placement id string.
			ToLua.CheckArgsCount(L, 2);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)ToLua.CheckObject<GroMoreInterstitialAdManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.removeAutoLoadAdPlacementID(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int loadOrShowInterstitialAd(IntPtr L)
	{
		try
		{
			// Eight stack slots are required: the instance followed by the seven arguments of
			// loadOrShowInterstitialAd, in order.
			ToLua.CheckArgsCount(L, 8);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)ToLua.CheckObject<GroMoreInterstitialAdManager>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			// luaL_checknumber yields a double and the cast truncates toward zero, so 2.9 arrives
			// as 2 and -1.5 as -1.
			int arg2 = (int)LuaDLL.luaL_checknumber(L, 4);
			// Slot 5 gets the same double-to-int truncation as slot 4.
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			bool arg4 = LuaDLL.luaL_checkboolean(L, 6);
			bool arg5 = LuaDLL.luaL_checkboolean(L, 7);
			bool arg6 = LuaDLL.luaL_checkboolean(L, 8);
			// Arguments keep their Lua order: slot 2 becomes arg0, and so on through slot 8, which
			// becomes arg6.
			obj.loadOrShowInterstitialAd(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdClick(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it to toluaL_exception, which uses
		// it to tell a nil receiver apart from a failure inside the member access.
		object o = null;
		try
		{
			// ToObject does no type check, unlike CheckObject in the method bindings; a value of
			// another type in slot 1 makes the cast below throw, and the catch turns that into a
			// Lua error.
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// The current delegate is read as it stands, so Lua receives whatever handler was last
			// assigned through the matching setter or from C#.
			Action<string, string> ret = obj.m_onInterstitialAdClick;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The message is reported when slot 1 held nil, as when Lua indexes the field on a
			// missing instance.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdClick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdClose(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> ret = obj.m_onInterstitialAdClose;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdClose on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdEndPlayingVideo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> ret = obj.m_onInterstitialAdEndPlayingVideo;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdEndPlayingVideo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdFailedToPlayVideo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// This field carries three strings, unlike the two-string click and close handlers, so
			// a Lua function assigned to it receives three arguments.
			Action<string, string, string> ret = obj.m_onInterstitialAdFailedToPlayVideo;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdFailedToPlayVideo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdLoad(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// The load handler takes a single string, so a Lua function bound to it sees one
			// argument.
			Action<string> ret = obj.m_onInterstitialAdLoad;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdLoad on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdLoadFail(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// The load-failure handler also takes three strings, matching the failed-to-play-video
			// field rather than the single-string load field.
			Action<string, string, string> ret = obj.m_onInterstitialAdLoadFail;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdLoadFail on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdShow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> ret = obj.m_onInterstitialAdShow;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdShow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdStartPlayingVideo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> ret = obj.m_onInterstitialAdStartPlayingVideo;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdStartPlayingVideo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_onInterstitialAdFailedToShow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// The failed-to-show handler takes one string, unlike the other show-related fields,
			// which take two.
			Action<string> ret = obj.m_onInterstitialAdFailedToShow;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdFailedToShow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_startLoadingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> ret = obj.m_startLoadingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_finishLoadingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> ret = obj.m_finishLoadingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_failToLoadADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// This field and m_failBiddingADSource are the only ones here that take four strings.
			Action<string, string, string, string> ret = obj.m_failToLoadADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failToLoadADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_startBiddingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// Bidding start, like loading start, carries two strings.
			Action<string, string> ret = obj.m_startBiddingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_finishBiddingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> ret = obj.m_finishBiddingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_m_failBiddingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// Four strings, matching m_failToLoadADSource.
			Action<string, string, string, string> ret = obj.m_failBiddingADSource;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdClick(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// CheckDelegate builds an Action<string, string> from the Lua value in slot 2; the
			// generic argument has to match the field's declared type, or the assignment below
			// does not compile.
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			// Plain assignment replaces any previous handler instead of combining with it, so
			// setting a new Lua function drops the one assigned before.
			obj.m_onInterstitialAdClick = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdClick on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdClose(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onInterstitialAdClose = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdClose on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdEndPlayingVideo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onInterstitialAdEndPlayingVideo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdEndPlayingVideo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdFailedToPlayVideo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// The delegate type here is the three-string Action, matching what the getter for this
			// field pushes.
			Action<string, string, string> arg0 = (Action<string, string, string>)ToLua.CheckDelegate<Action<string, string, string>>(L, 2);
			obj.m_onInterstitialAdFailedToPlayVideo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdFailedToPlayVideo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdLoad(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// A one-string Action matches the single-argument load handler.
			Action<string> arg0 = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 2);
			obj.m_onInterstitialAdLoad = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdLoad on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdLoadFail(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// Three-string Action, the same shape as the failed-to-play-video setter.
			Action<string, string, string> arg0 = (Action<string, string, string>)ToLua.CheckDelegate<Action<string, string, string>>(L, 2);
			obj.m_onInterstitialAdLoadFail = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdLoadFail on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdShow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			// Replaces the show handler outright, as in every setter in this class.
			obj.m_onInterstitialAdShow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdShow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdStartPlayingVideo(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onInterstitialAdStartPlayingVideo = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdStartPlayingVideo on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_onInterstitialAdFailedToShow(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// One-string Action for the failed-to-show handler, the same shape as the load
			// handler.
			Action<string> arg0 = (Action<string>)ToLua.CheckDelegate<Action<string>>(L, 2);
			obj.m_onInterstitialAdFailedToShow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onInterstitialAdFailedToShow on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_startLoadingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			// Assigning through this setter overwrites the loading-start handler; no handlers
			// accumulate.
			obj.m_startLoadingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_finishLoadingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_finishLoadingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishLoadingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_failToLoadADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// CheckDelegate is instantiated with the four-string Action to match this field's
			// type.
			Action<string, string, string, string> arg0 = (Action<string, string, string, string>)ToLua.CheckDelegate<Action<string, string, string, string>>(L, 2);
			obj.m_failToLoadADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failToLoadADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_startBiddingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			// Overwrites the bidding-start handler with the Lua function from slot 2.
			obj.m_startBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_finishBiddingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			Action<string, string> arg0 = (Action<string, string>)ToLua.CheckDelegate<Action<string, string>>(L, 2);
			// Replaces the bidding-finish handler; its two-string shape matches the getter above.
			obj.m_finishBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishBiddingADSource on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_m_failBiddingADSource(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			GroMoreInterstitialAdManager obj = (GroMoreInterstitialAdManager)o;
			// Four-string Action, the same shape as m_failToLoadADSource, converted from slot 2.
			Action<string, string, string, string> arg0 = (Action<string, string, string, string>)ToLua.CheckDelegate<Action<string, string, string, string>>(L, 2);
			obj.m_failBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			// As in every accessor, a nil receiver in slot 1 is reported with the message naming
			// this field.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failBiddingADSource on a nil value");
		}
	}
}
