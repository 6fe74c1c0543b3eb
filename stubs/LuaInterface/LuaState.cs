// Stand-in for tolua#'s LuaInterface (not served by any registry): a small replacement written
// from what the wraps call, handing the Lua work on to the KeraLua package (real Lua 5.4). No Lua
// error is raised from a C# frame: every C# function that Lua calls is registered behind a
// Lua-side wrapper that raises the error a C# function reports through luaL_throw or
// toluaL_exception.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type)
        {
        }
    }

    public class LuaState : IDisposable
    {
        // The Lua side: the error marker, the wrapper that raises what a C# function reports, the
        // class tables (lookups that miss fall through to the base class, found by its type key
        // when it is asked for, so it may be registered later) and print sent to Debug.Log.
        private const string Boot = @"
local log, gc = ...
local marker, classes, bases, getters, setters = {}, {}, {}, {}, {}
local T = { marker = marker, ubox = setmetatable({}, { __mode = 'v' }) }
local function check(...)
    local a, b = ...
    if a == marker then error(b, 0) end
    return ...
end
function T.wrap(f) return function(...) return check(f(...)) end end
local function find(t, cls, k)
    while cls do
        local v = t[cls][k]
        if v ~= nil then return v end
        cls = classes[bases[cls]]
    end
end
function T.class(cls, key, base)
    classes[key], bases[cls], getters[cls], setters[cls] = cls, base, {}, {}
    cls.__gc = gc
    cls.__index = function(o, k)
        local get = find(getters, cls, k)
        if get then return get(o) end
        return cls[k]
    end
    cls.__newindex = function(o, k, v)
        local set = find(setters, cls, k)
        if set == nil then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
        set(o, v)
    end
    setmetatable(cls, { __index = function(_, k)
        local b = classes[bases[cls]]
        if b then return b[k] end
    end })
end
function T.var(cls, name, get, set) getters[cls][name], setters[cls][name] = get, set end
print = function(...)
    local s = {}
    for i = 1, select('#', ...) do s[i] = tostring((select(i, ...))) end
    log(table.concat(s, '\t'))
end
return T
";

        private static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        internal readonly Lua lua;
        internal readonly int toluaRef;
        internal readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        internal readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        internal readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        internal readonly System.Runtime.CompilerServices.ConditionalWeakTable<Delegate, LuaFunction> luaDelegates =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Delegate, LuaFunction>();
        internal int nextId = 1;

        // Every delegate handed to native code stays reachable here.
        private readonly List<Delegate> keep = new List<Delegate>();
        private readonly Stack<int> modules = new Stack<int>();
        private int classRef = -1;

        public LuaState()
        {
            lua = new Lua();
            states[lua.Handle] = this;
            lua.LoadString(Boot, "tolua");
            lua.PushCFunction(Keep((KeraLua.LuaFunction)Log));
            lua.PushCFunction(Keep((KeraLua.LuaFunction)Collect));
            Call(2, 1);
            toluaRef = lua.Ref(LuaRegistry.Index);
            BeginClass(typeof(object), null, "object", false);
            EndClass();
        }

        internal static LuaState Get(IntPtr L)
        {
            return states[Lua.FromIntPtr(L).MainThread.Handle];
        }

        internal KeraLua.LuaFunction Keep(KeraLua.LuaFunction f)
        {
            keep.Add(f);
            return f;
        }

        /// <summary>Protected call of the function below the arguments; throws on a Lua error.</summary>
        internal void Call(int arguments, int results)
        {
            if (lua.PCall(arguments, results, 0) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(message);
            }
        }

        /// <summary>Pushes the Lua-side helper T[name] on the stack of thread, else of the state.</summary>
        internal void PushHelper(string name, Lua thread = null)
        {
            Lua l = thread ?? lua;
            l.RawGetInteger(LuaRegistry.Index, toluaRef);
            l.PushString(name);
            l.RawGet(-2);
            l.Remove(-2);
        }

        private static int Log(IntPtr L)
        {
            UnityEngine.Debug.Log(Lua.FromIntPtr(L).ToString(1, false));
            return 0;
        }

        private static int Collect(IntPtr L)
        {
            LuaState state = Get(L);
            int id = ToLua.GetId(state.lua, 1);
            if (state.objects.TryGetValue(id, out object o))
            {
                state.objects.Remove(id);
                state.ids.Remove(o);
            }
            return 0;
        }

        /// <summary>Opens the module table name inside the current one; null is the global table.</summary>
        public void BeginModule(string name)
        {
            if (name == null)
            {
                lua.PushGlobalTable();
            }
            else
            {
                lua.RawGetInteger(LuaRegistry.Index, modules.Peek());
                lua.PushString(name);
                if (lua.RawGet(-2) != LuaType.Table)
                {
                    lua.Pop(1);
                    lua.NewTable();
                    lua.PushString(name);
                    lua.PushCopy(-2);
                    lua.RawSet(-4);
                }
                lua.Remove(-2);
            }
            modules.Push(lua.Ref(LuaRegistry.Index));
        }

        public void EndModule()
        {
            lua.Unref(LuaRegistry.Index, modules.Pop());
        }

        /// <summary>
        /// Opens the class table of type, named name or type.Name in the current module; it is
        /// also the metatable of the type's objects.
        /// </summary>
        public void BeginClass(Type type, Type baseType, string name = null)
        {
            BeginClass(type, baseType, name ?? type.Name, true);
        }

        private void BeginClass(Type type, Type baseType, string name, bool inModule)
        {
            lua.NewTable();
            classRef = lua.Ref(LuaRegistry.Index);
            classes[type] = classRef;
            PushHelper("class");
            lua.RawGetInteger(LuaRegistry.Index, classRef);
            lua.PushString(type.FullName);
            if (baseType == null)
            {
                lua.PushNil();
            }
            else
            {
                lua.PushString(baseType.FullName);
            }
            Call(3, 0);
            if (inModule)
            {
                lua.RawGetInteger(LuaRegistry.Index, modules.Peek());
                lua.PushString(name);
                lua.RawGetInteger(LuaRegistry.Index, classRef);
                lua.RawSet(-3);
                lua.Pop(1);
            }
        }

        public void EndClass()
        {
            classRef = -1;
        }

        /// <summary>Pushes f behind the Lua-side wrapper that raises the errors it reports.</summary>
        private void PushWrapped(LuaCSFunction f)
        {
            if (f == null)
            {
                lua.PushNil();
                return;
            }
            PushHelper("wrap");
            lua.PushCFunction(Keep(new KeraLua.LuaFunction(f)));
            Call(1, 1);
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.RawGetInteger(LuaRegistry.Index, classRef);
            lua.PushString(name);
            PushWrapped(func);
            lua.RawSet(-3);
            lua.Pop(1);
        }

        /// <summary>obj.name calls get; obj.name = v calls set with obj in slot 1 and v in slot 2.</summary>
        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            PushHelper("var");
            lua.RawGetInteger(LuaRegistry.Index, classRef);
            lua.PushString(name);
            PushWrapped(get);
            PushWrapped(set);
            Call(4, 0);
        }

        /// <summary>Runs a Lua file in a protected call; throws LuaException on its error.</summary>
        public void DoFile(string fileName)
        {
            if (lua.LoadFile(fileName) != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.Pop(1);
                throw new LuaException(message);
            }
            Call(0, 0);
        }

        /// <summary>The global function of that name, or null.</summary>
        public LuaFunction GetFunction(string name)
        {
            lua.PushGlobalTable();
            lua.PushString(name);
            LuaType type = lua.RawGet(-2);
            lua.Remove(-2);
            if (type != LuaType.Function)
            {
                lua.Pop(1);
                return null;
            }
            return new LuaFunction(this, lua.Ref(LuaRegistry.Index));
        }

        public void Dispose()
        {
            IntPtr handle = lua.Handle;
            lua.Close();
            states.Remove(handle);
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
