/*
 * Runs Lua chunks in states bound by Scene.Lua and calls their global functions through
 * Scene.Call, which throws when a Lua assert fails and so fails the fact. The tests check three
 * things: managers reached from Lua fire Lua functions as actions after a frame, bad calls come
 * back as Lua errors that pcall catches, and the reflection wrappers and EventObject work on the
 * Sample class.
 */
using System;
using System.Reflection;
using LuaInterface;
using Xunit;

public class LuaTests
{
    public LuaTests()
    {
        Scene.Frame();
    }

    [Fact]
    public void ManagersReachedFromLuaCallLuaActionsAfterAFrame()
    {
        // The doubled quotes are C# verbatim escapes, so Lua sees "placement_id":"lua_inter". Main
        // asserts that nothing has fired yet, and Check runs after one frame.
        LuaState L = Scene.Lua(@"
got = {}
function Main()
    local inter = GroMoreInterstitialAdManager.Instance()
    inter.m_onInterstitialAdShow = function(id, info) got.inter = id .. ' ' .. info end
    inter:loadOrShowInterstitialAd('lua_inter', true, 0, 0, false, false, false)
    local native = GroMoreNativeManager.Instance()
    native.m_onAdLoaded = function(id) got.native = id end
    native:loadOrShowNative('lua_native', true, 0, 0, 300, 200, false, false, false)
    local video = GroMoreRewardVideoManager.Instance()
    video.m_onRewardedVideoAdPlayClosed = function(id, isReward, info) got.video = id .. ' ' .. tostring(isReward) end
    video:loadOrShowVideo('lua_video', true, 'user', 1, 'coin', 'extra', false)
    assert(got.inter == nil and got.native == nil and got.video == nil)
end
function Check()
    assert(got.inter:find('^lua_inter {.*""placement_id"":""lua_inter""'), got.inter)
    assert(got.native == 'lua_native', got.native)
    assert(got.video == 'lua_video true', got.video)
end");
        Scene.Call(L, "Main");
        Scene.Frame();
        Scene.Call(L, "Check");
    }

    [Fact]
    public void WrapErrorsAreCaughtByPcallAndTheRunGoesOn()
    {
        // Instance() returns the same object each time, and New() gives a separate one whose
        // actions start as nil. Wrong argument counts, a nil where a boolean is expected, a call
        // without self, and a number assigned to an action field all raise errors. Reading an
        // unknown field gives nil, but writing one raises an error. ColorToInt accepts a table
        // with r, g, b and a.
        LuaState L = Scene.Lua(@"
function Check()
    local m = GroMoreInterstitialAdManager.Instance()
    assert(m == GroMoreInterstitialAdManager.Instance())
    local ok, err = pcall(m.loadOrShowInterstitialAd, m, 'x')
    assert(not ok and err:find('arguments'), err)
    ok, err = pcall(m.loadOrShowInterstitialAd, m, 'x', nil, 0, 0, false, false, false)
    assert(not ok and err:find('boolean expected, got nil'), err)
    ok, err = pcall(function() m.loadOrShowInterstitialAd('x', true, 0, 0, false, false, false) end)
    assert(not ok, 'dot call')
    ok, err = pcall(GroMoreNativeManager.New, 1)
    assert(err == 'invalid arguments to ctor method: GroMoreNativeManager.New', err)
    ok, err = pcall(function() m.m_onInterstitialAdShow = 5 end)
    assert(not ok and err:find('function expected'), err)
    local fresh = GroMoreRewardVideoManager.New()
    assert(fresh ~= GroMoreRewardVideoManager.Instance())
    assert(fresh.m_onReward == nil)
    local f = function() end
    fresh.m_onReward = f
    assert(fresh.m_onReward == f)
    local native = GroMoreNativeManager.Instance()
    assert(native:ColorToInt({r = 1, g = 1, b = 1, a = 1}) == -1)
    ok, err = pcall(function() return native.noSuchField end)
    assert(ok and err == nil)
    ok, err = pcall(function() native.noSuchField = 1 end)
    assert(not ok and err:find('does not exist'), err)
end");
        Scene.Call(L, "Check");
    }

    /// <summary>
    /// A plain class that the LuaField, LuaProperty, LuaMethod and LuaConstructor wrappers are
    /// built on below.
    /// </summary>
    public class Sample
    {
        public int count;
        public string Name { get; set; }

        public Sample(int count)
        {
            this.count = count;
        }

        public string Greet(string who, int times)
        {
            return Name + " greets " + who + " x" + times;
        }
    }

    [Fact]
    public void ReflectionBindingsWorkOnRealMembersAndEventObjectsTakeLuaFunctions()
    {
        // Adding or removing a Lua function on an event object returns that same object. In Check,
        // a method call with too few arguments fails, and after Destroy even a correct call fails.
        LuaState L = Scene.Lua(@"
function Add(ev)
    assert(ev + function(s) said = s end == ev)
end
function Sub(ev)
    assert(ev - function() end == ev)
end
function Heard(s)
    assert(said == s, said)
end
function Check(field, prop, method, ctor)
    local obj = ctor:Call(3)
    assert(field:Get(obj) == 3)
    field:Set(obj, 5)
    prop:Set(obj, 'Ann')
    assert(prop:Get(obj) == 'Ann')
    assert(method:Call(obj, 'Bob', 2) == 'Ann greets Bob x2')
    assert(not pcall(method.Call, method, obj, 'Bob'))
    method:Destroy()
    assert(not pcall(method.Call, method, obj, 'Bob', 2))
end");
        // Invoking the delegate built from the Lua function sets the Lua global "said", which
        // Heard then checks.
        EventObject ev = new EventObject(typeof(Action<string>));
        Scene.Call(L, "Add", ev);
        Assert.Equal(EventOp.Add, ev.op);
        ((Action<string>)ev.func)("added");
        Scene.Call(L, "Heard", "added");
        Scene.Call(L, "Sub", ev);
        Assert.Equal(EventOp.Sub, ev.op);
        // After a Sub, the object still holds a delegate of the event's type.
        Assert.IsType<Action<string>>(ev.func);

        Scene.Call(L, "Check", new LuaField(typeof(Sample).GetField("count")), new LuaProperty(typeof(Sample).GetProperty("Name")),
            new LuaMethod(typeof(Sample).GetMethod("Greet")), new LuaConstructor(typeof(Sample).GetConstructors()[0]));
    }
}
