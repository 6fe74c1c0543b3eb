// Stand-in for tolua#'s LuaFunction (part of the LuaInterface replacement over KeraLua): a Lua
// function held by a registry reference, called from C# in a protected call.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    public class LuaFunction : IDisposable
    {
        private LuaState state;
        private int reference;

        internal LuaFunction(LuaState state, int reference)
        {
            this.state = state;
            this.reference = reference;
        }

        internal void Push(Lua lua)
        {
            lua.RawGetInteger(LuaRegistry.Index, reference);
        }

        /// <summary>Calls the function with args; a Lua error is thrown as a LuaException.</summary>
        public void Call(params object[] args)
        {
            Invoke(null, args);
        }

        /// <summary>Calls with args; returns the first result as type, or null for no type.</summary>
        internal object Invoke(Type type, object[] args)
        {
            Lua lua = state.lua;
            int top = lua.GetTop();
            try
            {
                Push(lua);
                foreach (object arg in args)
                {
                    ToLua.Push(lua.Handle, arg);
                }
                state.Call(args.Length, type == null ? 0 : 1);
                return type == null ? null : ToLua.ToVar(lua.Handle, -1, type);
            }
            finally
            {
                lua.SetTop(top);
            }
        }

        /// <summary>A delegate of type that calls this function; its Lua error is logged.</summary>
        internal Delegate ToDelegate(Type type)
        {
            MethodInfo invoke = type.GetMethod("Invoke");
            ParameterExpression[] parameters = invoke.GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType, p.Name)).ToArray();
            Type result = invoke.ReturnType == typeof(void) ? null : invoke.ReturnType;
            Expression call = Expression.Call(Expression.Constant(this),
                typeof(LuaFunction).GetMethod(nameof(SafeInvoke), BindingFlags.Instance | BindingFlags.NonPublic),
                Expression.Constant(result, typeof(Type)),
                Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object)))));
            Expression body = result == null ? call : Expression.Convert(call, result);
            return Expression.Lambda(type, body, parameters).Compile();
        }

        private object SafeInvoke(Type type, object[] args)
        {
            try
            {
                return Invoke(type, args);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogError(e.Message);
                return type != null && type.IsValueType ? Activator.CreateInstance(type) : null;
            }
        }

        public void Dispose()
        {
            if (state != null)
            {
                state.lua.Unref(LuaRegistry.Index, reference);
                state = null;
            }
        }
    }
}
