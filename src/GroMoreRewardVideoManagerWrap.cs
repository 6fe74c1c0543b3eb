/*
 * Exposes GroMoreRewardVideoManager to Lua scripts through ToLua's LuaInterface layer. Register
 * binds the type, once, as a Lua class: six instance methods, a zero-argument constructor, a
 * string conversion, and getter/setter pairs for the isShow flag and a set of delegate fields.
 * Every other member is a static callback with the LuaCSFunction shape. It reads arguments from
 * the Lua stack, forwards them to a GroMoreRewardVideoManager instance, pushes any result and
 * returns how many values it pushed. C# exceptions are caught in each callback and turned into Lua
 * errors, so a failure surfaces in the calling script instead of crossing the native boundary.
 */
using System;

/// <summary>
/// Holds no state of its own; all data lives on the manager instance passed in stack slot 1, so
/// these callbacks can be shared by every Lua state and instance.
/// </summary>
public class GroMoreRewardVideoManagerWrap
{
	/// <summary>
	/// BeginClass opens the class table and EndClass closes it, so every RegFunction and RegVar
	/// call must stay between the two; a registration placed after EndClass would not belong to
	/// this class.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing Core.Singleton<GroMoreRewardVideoManager> as the base type makes Lua lookups of
		// names not registered here fall through to whatever that base class registered.
		L.BeginClass(typeof(GroMoreRewardVideoManager), typeof(Core.Singleton<GroMoreRewardVideoManager>), null);
		// The Lua-visible names match the C# method names exactly, so scripts call them with colon
		// syntax, for example mgr:addAutoLoadAdPlacementID(id), which puts mgr in slot 1.
		L.RegFunction("addAutoLoadAdPlacementID", addAutoLoadAdPlacementID);
		L.RegFunction("removeAutoLoadAdPlacementID", removeAutoLoadAdPlacementID);
		L.RegFunction("setAutoLoadExtra", setAutoLoadExtra);
		L.RegFunction("loadOrShowVideo", loadOrShowVideo);
		L.RegFunction("checkAdStatus", checkAdStatus);
		L.RegFunction("cleanad", cleanad);
		// "New" is the Lua-side constructor; it is backed by _CreateGroMoreRewardVideoManager
		// rather than by a method of the manager itself.
		L.RegFunction("New", _CreateGroMoreRewardVideoManager);
		// __tostring gives the class a metamethod, so tostring(mgr) in Lua goes through ToLua's
		// shared op_ToString helper.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a getter and a setter, so every registered field is both readable and
		// assignable from Lua as a plain property, mgr.isShow = true.
		L.RegVar("isShow", get_isShow, set_isShow);
		// The delegate fields hold callbacks; assigning a Lua function to one of them from a
		// script is how a script subscribes to that notification.
		L.RegVar("m_onRewardVideoAdLoad", get_m_onRewardVideoAdLoad, set_m_onRewardVideoAdLoad);
		L.RegVar("m_onRewardedVideoAdLoadFail", get_m_onRewardedVideoAdLoadFail, set_m_onRewardedVideoAdLoadFail);
		L.RegVar("m_onRewardedVideoAdPlayStart", get_m_onRewardedVideoAdPlayStart, set_m_onRewardedVideoAdPlayStart);
		L.RegVar("m_onRewardedVideoAdPlayEnd", get_m_onRewardedVideoAdPlayEnd, set_m_onRewardedVideoAdPlayEnd);
		L.RegVar("m_onRewardedVideoAdPlayFail", get_m_onRewardedVideoAdPlayFail, set_m_onRewardedVideoAdPlayFail);
		L.RegVar("m_onRewardedVideoAdPlayClosed", get_m_onRewardedVideoAdPlayClosed, set_m_onRewardedVideoAdPlayClosed);
		L.RegVar("m_onRewardedVideoAdPlayClicked", get_m_onRewardedVideoAdPlayClicked, set_m_onRewardedVideoAdPlayClicked);
		L.RegVar("m_onReward", get_m_onReward, set_m_onReward);
		L.RegVar("m_startLoadingADSource", get_m_startLoadingADSource, set_m_startLoadingADSource);
		L.RegVar("m_finishLoadingADSource", get_m_finishLoadingADSource, set_m_finishLoadingADSource);
		L.RegVar("m_failToLoadADSource", get_m_failToLoadADSource, set_m_failToLoadADSource);
		L.RegVar("m_startBiddingADSource", get_m_startBiddingADSource, set_m_startBiddingADSource);
		L.RegVar("m_finishBiddingADSource", get_m_finishBiddingADSource, set_m_finishBiddingADSource);
		L.RegVar("m_failBiddingADSource", get_m_failBiddingADSource, set_m_failBiddingADSource);
		L.RegVar("m_onRewardedVideoAdAgainPlayStart", get_m_onRewardedVideoAdAgainPlayStart, set_m_onRewardedVideoAdAgainPlayStart);
		L.RegVar("m_onRewardedVideoAdAgainPlayEnd", get_m_onRewardedVideoAdAgainPlayEnd, set_m_onRewardedVideoAdAgainPlayEnd);
		L.RegVar("m_onRewardedVideoAdAgainPlayFail", get_m_onRewardedVideoAdAgainPlayFail, set_m_onRewardedVideoAdAgainPlayFail);
		L.RegVar("m_onRewardedVideoAdAgainPlayClicked", get_m_onRewardedVideoAdAgainPlayClicked, set_m_onRewardedVideoAdAgainPlayClicked);
		L.RegVar("m_onAgainReward", get_m_onAgainReward, set_m_onAgainReward);
		// Finalizes the class table; nothing registered after this line is part of the class.
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks this static method as callable from native Lua code,
	/// which ahead-of-time compiled builds need for every callback here. Builds a new manager only
	/// when called with no arguments at all.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateGroMoreRewardVideoManager(IntPtr L)
	{
		try
		{
			// lua_gettop returns how many values the caller put on the stack, which here is the
			// argument count.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Only zero arguments are accepted. GroMoreRewardVideoManagerWrap.New() passes 0
			// values and succeeds, while a colon call such as Class:New() passes the class table
			// as one value, so count is 1 and the else branch raises.
			if (count == 0)
			{
				GroMoreRewardVideoManager obj = new GroMoreRewardVideoManager();
				// The new object is pushed as userdata, and the 1 returned tells Lua that exactly
				// one result sits on the stack.
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error with this message instead of returning normally,
				// so no object is produced.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: GroMoreRewardVideoManager.New");
			}
		}
		catch (Exception e)
		{
			// Any exception thrown by the constructor is converted into a Lua error here, so it
			// never unwinds through the native Lua frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards one placement ID string to the instance's addAutoLoadAdPlacementID and returns
	/// nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int addAutoLoadAdPlacementID(IntPtr L)
	{
		try
		{
			// Exactly two stack values are required, the instance and the ID; one or three values
			// raise an error before anything else is read.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// CheckObject validates that slot 1 really holds a GroMoreRewardVideoManager, so
			// calling with dot syntax and a wrong first value fails here with a type error.
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)LuaInterface.ToLua.CheckObject<GroMoreRewardVideoManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.addAutoLoadAdPlacementID(arg0);
			// Returning 0 tells Lua the call produced no results, so a script that reads a return
			// value receives nil.
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Mirrors addAutoLoadAdPlacementID but forwards to removeAutoLoadAdPlacementID; whatever
	/// happens for an ID that was never added is decided by the manager, not here.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int removeAutoLoadAdPlacementID(IntPtr L)
	{
		try
		{
			// Same contract as add: the instance at slot 1 and a placement ID string at slot 2,
			// two taken together.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)LuaInterface.ToLua.CheckObject<GroMoreRewardVideoManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.removeAutoLoadAdPlacementID(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the instance plus three strings, four stack values in all, and passes the strings
	/// through unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int setAutoLoadExtra(IntPtr L)
	{
		try
		{
			// A call with fewer or more than three strings after the instance is rejected before
			// any of them are read.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)LuaInterface.ToLua.CheckObject<GroMoreRewardVideoManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			// Argument order is kept: Lua slot 2 becomes the first parameter, slot 3 the second
			// and slot 4 the third.
			obj.setAutoLoadExtra(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes the instance plus seven values, eight stack slots in all, in this order: string,
	/// boolean, string, number, string, string, boolean; each slot is type-checked before the
	/// manager is called.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int loadOrShowVideo(IntPtr L)
	{
		try
		{
			// The count check runs first, so a script that leaves out any trailing argument fails
			// here even if the values present are well typed.
			LuaInterface.ToLua.CheckArgsCount(L, 8);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)LuaInterface.ToLua.CheckObject<GroMoreRewardVideoManager>(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// luaL_checkboolean wants an actual Lua boolean in slot 3; passing a number or string
			// there raises an error rather than being coerced.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			string arg2 = LuaInterface.ToLua.CheckString(L, 4);
			// Lua numbers come back as double and the cast truncates toward zero, so 2.9 becomes 2
			// and -1.5 becomes -1 before the manager sees it.
			int arg3 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
			string arg4 = LuaInterface.ToLua.CheckString(L, 6);
			string arg5 = LuaInterface.ToLua.CheckString(L, 7);
			bool arg6 = LuaInterface.LuaDLL.luaL_checkboolean(L, 8);
			// Slot n maps to parameter n-2, so the boolean in slot 8 arrives as the last
			// parameter.
			obj.loadOrShowVideo(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Queries the instance's status string and returns it to Lua as the single result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int checkAdStatus(IntPtr L)
	{
		try
		{
			// Only the instance is accepted; passing any extra argument raises an error.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)LuaInterface.ToLua.CheckObject<GroMoreRewardVideoManager>(L, 1);
			string o = obj.checkAdStatus();
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			// Returning 1 matches the single string pushed just above.
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Forwards to the instance's cleanad with no arguments and returns nothing to Lua.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int cleanad(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)LuaInterface.ToLua.CheckObject<GroMoreRewardVideoManager>(L, 1);
			obj.cleanad();
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Reads isShow. Unlike the methods above, slot 1 goes through ToObject without a type check,
	/// so a wrong receiver only fails at the cast below.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isShow(IntPtr L)
	{
		// o is declared outside the try so the catch block can see whether the receiver was
		// resolved when the error happened.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// If slot 1 is nil, o is null and reading the field throws NullReferenceException; if
			// it is some other object, the cast throws InvalidCastException.
			bool ret = ((GroMoreRewardVideoManager)o).isShow;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// Passing o and a message naming the field lets the converted Lua error read as an
			// attempt to index a nil value instead of a bare C# exception.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isShow on a nil value");
		}
	}

	/// <summary>
	/// Returns the delegate currently stored in m_onRewardVideoAdLoad, a handler taking one string,
	/// so a script can inspect or chain the existing handler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardVideoAdLoad(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string> ret = ((GroMoreRewardVideoManager)o).m_onRewardVideoAdLoad;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardVideoAdLoad on a nil value");
		}
	}

	/// <summary>
	/// The load-failure handler takes three strings; whatever is currently stored is pushed back to
	/// Lua unchanged.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdLoadFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdLoadFail;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdLoadFail on a nil value");
		}
	}

	/// <summary>
	/// Same getter pattern for the play-start handler, whose signature is two strings.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdPlayStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdPlayStart;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayStart on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdPlayEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdPlayEnd;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayEnd on a nil value");
		}
	}

	/// <summary>
	/// The play-failure handler has the same three-string signature as the load-failure handler.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdPlayFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdPlayFail;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayFail on a nil value");
		}
	}

	/// <summary>
	/// Unlike its neighbours, the close handler's middle parameter is a bool, so a Lua function
	/// stored here receives string, boolean, string in that order.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdPlayClosed(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, bool, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdPlayClosed;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayClosed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdPlayClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdPlayClicked;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayClicked on a nil value");
		}
	}

	/// <summary>
	/// The reward handler is read back as a two-string delegate.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onReward(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onReward;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onReward on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_startLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_startLoadingADSource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startLoadingADSource on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_finishLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_finishLoadingADSource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishLoadingADSource on a nil value");
		}
	}

	/// <summary>
	/// The source-load failure handler takes four strings, the widest signature in this class.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_failToLoadADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string, string, string> ret = ((GroMoreRewardVideoManager)o).m_failToLoadADSource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failToLoadADSource on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_startBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_startBiddingADSource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startBiddingADSource on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_finishBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_finishBiddingADSource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishBiddingADSource on a nil value");
		}
	}

	/// <summary>
	/// The bidding-failure handler shares the four-string signature with m_failToLoadADSource.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_failBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string, string, string> ret = ((GroMoreRewardVideoManager)o).m_failBiddingADSource;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failBiddingADSource on a nil value");
		}
	}

	/// <summary>
	/// The "Again" handlers repeat the play-start, end, fail and click signatures of their
	/// counterparts above, but are stored in separate fields, so setting one group does not affect
	/// the other.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdAgainPlayStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdAgainPlayStart;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayStart on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdAgainPlayEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdAgainPlayEnd;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayEnd on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdAgainPlayFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdAgainPlayFail;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayFail on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onRewardedVideoAdAgainPlayClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onRewardedVideoAdAgainPlayClicked;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayClicked on a nil value");
		}
	}

	/// <summary>
	/// The second reward handler is read back as a two-string delegate, like m_onReward.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_m_onAgainReward(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			Action<string, string> ret = ((GroMoreRewardVideoManager)o).m_onAgainReward;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAgainReward on a nil value");
		}
	}

	/// <summary>
	/// Writes isShow from the boolean in slot 2; the value is the second stack slot because Lua
	/// passes the table being assigned in slot 1.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isShow(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			// luaL_checkboolean rejects nil and numbers here, so mgr.isShow = nil raises an error
			// instead of storing false.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isShow = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isShow on a nil value");
		}
	}

	/// <summary>
	/// Setters use plain assignment, so storing a new function replaces the previous handler
	/// entirely rather than adding to it.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardVideoAdLoad(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			// CheckDelegate turns the Lua value in slot 2 into an Action<string>, and a value that
			// cannot become that delegate type raises an error before the field changes.
			Action<string> arg0 = (Action<string>)LuaInterface.ToLua.CheckDelegate<Action<string>>(L, 2);
			obj.m_onRewardVideoAdLoad = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardVideoAdLoad on a nil value");
		}
	}

	/// <summary>
	/// Replaces the load-failure handler with a three-string delegate built from slot 2.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdLoadFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string, string> arg0 = (Action<string, string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string, string>>(L, 2);
			obj.m_onRewardedVideoAdLoadFail = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdLoadFail on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdPlayStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onRewardedVideoAdPlayStart = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayStart on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdPlayEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onRewardedVideoAdPlayEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayEnd on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdPlayFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string, string> arg0 = (Action<string, string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string, string>>(L, 2);
			obj.m_onRewardedVideoAdPlayFail = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayFail on a nil value");
		}
	}

	/// <summary>
	/// Converts slot 2 into an Action&lt;string, bool, string&gt;; a Lua function stored here is
	/// called with string, boolean, string.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdPlayClosed(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, bool, string> arg0 = (Action<string, bool, string>)LuaInterface.ToLua.CheckDelegate<Action<string, bool, string>>(L, 2);
			obj.m_onRewardedVideoAdPlayClosed = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayClosed on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdPlayClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onRewardedVideoAdPlayClicked = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdPlayClicked on a nil value");
		}
	}

	/// <summary>
	/// Replaces the reward handler; any previously assigned reward function stops receiving calls
	/// once this runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onReward(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onReward = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onReward on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_startLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_startLoadingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startLoadingADSource on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_finishLoadingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_finishLoadingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishLoadingADSource on a nil value");
		}
	}

	/// <summary>
	/// Builds a four-string delegate from slot 2, matching the signature returned by
	/// get_m_failToLoadADSource.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_failToLoadADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string, string, string> arg0 = (Action<string, string, string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string, string, string>>(L, 2);
			obj.m_failToLoadADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failToLoadADSource on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_startBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_startBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_startBiddingADSource on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_finishBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_finishBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_finishBiddingADSource on a nil value");
		}
	}

	/// <summary>
	/// Same four-string conversion as m_failToLoadADSource, written into the bidding-failure field
	/// instead.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_failBiddingADSource(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string, string, string> arg0 = (Action<string, string, string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string, string, string>>(L, 2);
			obj.m_failBiddingADSource = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_failBiddingADSource on a nil value");
		}
	}

	/// <summary>
	/// Replaces only the second-play start handler; m_onRewardedVideoAdPlayStart keeps its own
	/// value.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdAgainPlayStart(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onRewardedVideoAdAgainPlayStart = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayStart on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdAgainPlayEnd(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onRewardedVideoAdAgainPlayEnd = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayEnd on a nil value");
		}
	}

	/// <summary>
	/// Three-string conversion for the second-play failure handler, matching
	/// m_onRewardedVideoAdPlayFail.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdAgainPlayFail(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string, string> arg0 = (Action<string, string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string, string>>(L, 2);
			obj.m_onRewardedVideoAdAgainPlayFail = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayFail on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onRewardedVideoAdAgainPlayClicked(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onRewardedVideoAdAgainPlayClicked = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onRewardedVideoAdAgainPlayClicked on a nil value");
		}
	}

	/// <summary>
	/// Replaces the second reward handler. Like every setter here, a failure in conversion leaves
	/// the old value in place, because the assignment runs only after CheckDelegate returns.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_m_onAgainReward(IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			GroMoreRewardVideoManager obj = (GroMoreRewardVideoManager)o;
			Action<string, string> arg0 = (Action<string, string>)LuaInterface.ToLua.CheckDelegate<Action<string, string>>(L, 2);
			obj.m_onAgainReward = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index m_onAgainReward on a nil value");
		}
	}
}
