/*
 * Fills one LuaState in this order: the four manager and bridge wraps at the root, five reflection
 * helper wraps in module LuaInterface, and three Singleton base wraps in module Core.
 */
using LuaInterface;

public static class LuaBinder
{
	/// <summary>
	/// Registers every wrap in the module of its namespace.
	/// </summary>
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		GroMoreInterstitialAdManagerWrap.Register(L);
		GroMoreNativeManagerWrap.Register(L);
		GroMoreRewardVideoManagerWrap.Register(L);
		WechatBridgeWrap.Register(L);
		L.BeginModule("LuaInterface");
		LuaInterface_EventObjectWrap.Register(L);
		LuaInterface_LuaConstructorWrap.Register(L);
		LuaInterface_LuaFieldWrap.Register(L);
		LuaInterface_LuaMethodWrap.Register(L);
		LuaInterface_LuaPropertyWrap.Register(L);
		L.EndModule();
		L.BeginModule("Core");
		Core_Singleton_GroMoreInterstitialAdManagerWrap.Register(L);
		Core_Singleton_GroMoreNativeManagerWrap.Register(L);
		Core_Singleton_GroMoreRewardVideoManagerWrap.Register(L);
		L.EndModule();
		// Closes the root module opened with BeginModule(null), since each BeginModule needs a
		// matching EndModule.
		L.EndModule();
	}
}
