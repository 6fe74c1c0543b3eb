// Stand-in for tolua#'s ToLua (part of the LuaInterface replacement over KeraLua): moving C# values
// and objects on and off the Lua stack. Objects travel as userdata holding an id, under the
// metatable of their nearest registered class; the checks throw C# exceptions, which the wraps'
// own catch turns into toluaL_exception.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public static class ToLua
    {
        internal static Exception ArgError(Lua lua, int stackPos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})",
                stackPos, expected, lua.TypeName(lua.Type(stackPos))));
        }

        /// <summary>The object id of a userdata of ours, else 0.</summary>
        internal static int GetId(Lua lua, int stackPos)
        {
            if (lua.Type(stackPos) != LuaType.UserData || (int)lua.RawLen(stackPos) != sizeof(int))
            {
                return 0;
            }
            return Marshal.ReadInt32(lua.ToUserData(stackPos));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
            }
        }

        public static object ToObject(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            switch (lua.Type(stackPos))
            {
                case LuaType.Boolean:
                    return lua.ToBoolean(stackPos);
                case LuaType.Number:
                    return lua.ToNumber(stackPos);
                case LuaType.String:
                    return lua.ToString(stackPos, false);
                case LuaType.Function:
                    lua.PushCopy(stackPos);
                    return new LuaFunction(LuaState.Get(L), lua.Ref(LuaRegistry.Index));
                case LuaType.UserData:
                    LuaState.Get(L).objects.TryGetValue(GetId(lua, stackPos), out object o);
                    return o;
                default:
                    return null;
            }
        }

        public static object CheckObject<T>(IntPtr L, int stackPos)
        {
            return CheckObject(L, stackPos, typeof(T));
        }

        public static object CheckObject(IntPtr L, int stackPos, Type type)
        {
            Lua lua = Lua.FromIntPtr(L);
            object o = lua.Type(stackPos) == LuaType.UserData ? ToObject(L, stackPos) : null;
            if (!type.IsInstanceOfType(o))
            {
                throw ArgError(lua, stackPos, type.FullName);
            }
            return o;
        }

        /// <summary>A string, or a number turned into one.</summary>
        public static string CheckString(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Type(stackPos) != LuaType.String && lua.Type(stackPos) != LuaType.Number)
            {
                throw ArgError(lua, stackPos, "string");
            }
            return lua.ToString(stackPos, false);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Type(stackPos) != LuaType.Function && lua.Type(stackPos) != LuaType.Nil)
            {
                throw ArgError(lua, stackPos, "function");
            }
            return (LuaFunction)ToObject(L, stackPos);
        }

        public static T CheckDelegate<T>(IntPtr L, int stackPos) where T : Delegate
        {
            return (T)CheckDelegate(typeof(T), L, stackPos);
        }

        /// <summary>
        /// nil gives null; a Lua function gives a delegate of type that calls it in a protected
        /// call, whose error is logged.
        /// </summary>
        public static Delegate CheckDelegate(Type type, IntPtr L, int stackPos)
        {
            LuaFunction func = CheckLuaFunction(L, stackPos);
            if (func == null)
            {
                return null;
            }
            Delegate d = func.ToDelegate(type);
            LuaState.Get(L).luaDelegates.Add(d, func);
            return d;
        }

        public static UnityEngine.Color ToColor(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Type(stackPos) != LuaType.Table)
            {
                throw ArgError(lua, stackPos, "table");
            }
            float Channel(string name)
            {
                lua.PushString(name);
                lua.RawGet(lua.AbsIndex(stackPos));
                float value = (float)lua.ToNumber(-1);
                lua.Pop(1);
                return value;
            }
            return new UnityEngine.Color(Channel("r"), Channel("g"), Channel("b"), Channel("a"));
        }

        /// <summary>Values as Lua values; a delegate made from a Lua function as that function;
        /// null as nil; other objects through PushObject.</summary>
        public static void Push(IntPtr L, object o)
        {
            Lua lua = Lua.FromIntPtr(L);
            switch (o)
            {
                case null:
                    lua.PushNil();
                    break;
                case string s:
                    lua.PushString(s);
                    break;
                case bool b:
                    lua.PushBoolean(b);
                    break;
                case int or long or short or byte or sbyte or uint or ushort:
                    lua.PushInteger(Convert.ToInt64(o));
                    break;
                case float or double or decimal:
                    lua.PushNumber(Convert.ToDouble(o));
                    break;
                case LuaFunction f:
                    f.Push(lua);
                    break;
                case Delegate d when LuaState.Get(L).luaDelegates.TryGetValue(d, out LuaFunction f):
                    f.Push(lua);
                    break;
                default:
                    PushObject(L, o);
                    break;
            }
        }

        /// <summary>The object as userdata under the metatable of the nearest registered class up
        /// its base types; the same object gives the same userdata while Lua holds it.</summary>
        public static void PushObject(IntPtr L, object o)
        {
            if (o == null)
            {
                Lua.FromIntPtr(L).PushNil();
                return;
            }
            LuaState state = LuaState.Get(L);
            Lua lua = Lua.FromIntPtr(L);
            state.PushHelper("ubox", lua);
            if (state.ids.TryGetValue(o, out int id))
            {
                if (lua.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    lua.Remove(-2);
                    return;
                }
                lua.Pop(1);
            }
            else
            {
                id = state.nextId++;
                state.ids[o] = id;
                state.objects[id] = o;
            }
            Marshal.WriteInt32(lua.NewUserData(sizeof(int)), id);
            Type type = o.GetType();
            while (!state.classes.ContainsKey(type))
            {
                type = type.BaseType;
            }
            lua.RawGetInteger(LuaRegistry.Index, state.classes[type]);
            lua.SetMetaTable(-2);
            lua.PushCopy(-1);
            lua.RawSetInteger(-3, id);
            lua.Remove(-2);
        }

        /// <summary>The value in slot stackPos as type, checked as the wraps check it.</summary>
        internal static object ToVar(IntPtr L, int stackPos, Type type)
        {
            if (type == typeof(string))
            {
                return CheckString(L, stackPos);
            }
            if (type == typeof(bool))
            {
                return LuaDLL.luaL_checkboolean(L, stackPos);
            }
            if (type.IsPrimitive)
            {
                return Convert.ChangeType(LuaDLL.luaL_checknumber(L, stackPos), type);
            }
            if (typeof(Delegate).IsAssignableFrom(type))
            {
                return CheckDelegate(type, L, stackPos);
            }
            if (type == typeof(UnityEngine.Color))
            {
                return ToColor(L, stackPos);
            }
            if (type == typeof(object) || type == typeof(LuaFunction))
            {
                return ToObject(L, stackPos);
            }
            return Lua.FromIntPtr(L).IsNil(stackPos) ? null : CheckObject(L, stackPos, type);
        }

        internal static object[] ToArgs(IntPtr L, int first, ParameterInfo[] parameters)
        {
            CheckArgsCount(L, first - 1 + parameters.Length);
            object[] args = new object[parameters.Length];
            for (int i = 0; i < args.Length; i++)
            {
                args[i] = ToVar(L, first + i, parameters[i].ParameterType);
            }
            return args;
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o != null ? o.ToString() : "null");
            return 1;
        }

        /// <summary>Lets go of the object in slot 1; its userdata then holds no object.</summary>
        public static void Destroy(IntPtr L)
        {
            Lua lua = Lua.FromIntPtr(L);
            LuaState state = LuaState.Get(L);
            int id = GetId(lua, 1);
            if (state.objects.TryGetValue(id, out object o))
            {
                state.objects.Remove(id);
                state.ids.Remove(o);
                Marshal.WriteInt32(lua.ToUserData(1), 0);
            }
        }
    }
}
