// Stand-in for tolua#'s LuaDLL (part of the LuaInterface replacement over KeraLua): the stack calls
// the wraps make. The checks throw C# exceptions, and luaL_throw and toluaL_exception return the
// error marker and the message for the Lua-side wrapper to raise: no Lua error leaves a C# frame.
using System;
using KeraLua;

namespace LuaInterface
{
    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L)
        {
            return Lua.FromIntPtr(L).GetTop();
        }

        public static void lua_pushstring(IntPtr L, string s)
        {
            Lua.FromIntPtr(L).PushString(s);
        }

        public static void lua_pushboolean(IntPtr L, bool b)
        {
            Lua.FromIntPtr(L).PushBoolean(b);
        }

        public static void lua_pushinteger(IntPtr L, long n)
        {
            Lua.FromIntPtr(L).PushInteger(n);
        }

        /// <summary>A number, or a string that converts to one.</summary>
        public static double luaL_checknumber(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            double? n = lua.Type(stackPos) == LuaType.Number || lua.Type(stackPos) == LuaType.String
                ? lua.ToNumberX(stackPos) : null;
            return n ?? throw ToLua.ArgError(lua, stackPos, "number");
        }

        /// <summary>A real boolean only: nil is an error.</summary>
        public static bool luaL_checkboolean(IntPtr L, int stackPos)
        {
            Lua lua = Lua.FromIntPtr(L);
            if (lua.Type(stackPos) != LuaType.Boolean)
            {
                throw ToLua.ArgError(lua, stackPos, "boolean");
            }
            return lua.ToBoolean(stackPos);
        }

        /// <summary>Returns the marker and message, which the Lua-side wrapper raises.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua lua = Lua.FromIntPtr(L);
            LuaState.Get(L).PushHelper("marker", lua);
            lua.PushString(message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e)
        {
            return luaL_throw(L, e.Message);
        }

        /// <summary>message when o is null, else e's message.</summary>
        public static int toluaL_exception(IntPtr L, Exception e, object o, string message)
        {
            return luaL_throw(L, o == null ? message : e.Message);
        }
    }
}
