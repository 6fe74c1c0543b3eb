// Stand-in for tolua#'s reflection helpers (part of the LuaInterface replacement over KeraLua):
// EventObject, and LuaConstructor, LuaField, LuaMethod and LuaProperty, each over its
// System.Reflection info, working on the Lua stack. Slot 1 holds the helper itself; for an
// instance member the object is in slot 2, and the value or the arguments come after it.
using System;
using System.Reflection;

namespace LuaInterface
{
    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func = null;
        public Type type;

        public EventObject(Type t)
        {
            type = t;
        }
    }

    public class LuaConstructor
    {
        private ConstructorInfo constructor;

        public LuaConstructor(ConstructorInfo constructor)
        {
            this.constructor = constructor;
        }

        public int Call(IntPtr L)
        {
            ToLua.Push(L, constructor.Invoke(ToLua.ToArgs(L, 2, constructor.GetParameters())));
            return 1;
        }

        public void Destroy()
        {
            constructor = null;
        }
    }

    public class LuaMethod
    {
        private MethodInfo method;

        public LuaMethod(MethodInfo method)
        {
            this.method = method;
        }

        public int Call(IntPtr L)
        {
            object target = method.IsStatic ? null : ToLua.CheckObject(L, 2, method.DeclaringType);
            object result = method.Invoke(target, ToLua.ToArgs(L, method.IsStatic ? 2 : 3, method.GetParameters()));
            if (method.ReturnType == typeof(void))
            {
                return 0;
            }
            ToLua.Push(L, result);
            return 1;
        }

        public void Destroy()
        {
            method = null;
        }
    }

    public class LuaField
    {
        private FieldInfo field;

        public LuaField(FieldInfo field)
        {
            this.field = field;
        }

        public int Get(IntPtr L)
        {
            ToLua.Push(L, field.GetValue(field.IsStatic ? null : ToLua.CheckObject(L, 2, field.DeclaringType)));
            return 1;
        }

        public int Set(IntPtr L)
        {
            object target = field.IsStatic ? null : ToLua.CheckObject(L, 2, field.DeclaringType);
            field.SetValue(target, ToLua.ToVar(L, field.IsStatic ? 2 : 3, field.FieldType));
            return 0;
        }

        public void Destroy()
        {
            field = null;
        }
    }

    public class LuaProperty
    {
        private PropertyInfo property;

        public LuaProperty(PropertyInfo property)
        {
            this.property = property;
        }

        private bool IsStatic => (property.GetMethod ?? property.SetMethod).IsStatic;

        public int Get(IntPtr L)
        {
            ToLua.Push(L, property.GetValue(IsStatic ? null : ToLua.CheckObject(L, 2, property.DeclaringType)));
            return 1;
        }

        public int Set(IntPtr L)
        {
            object target = IsStatic ? null : ToLua.CheckObject(L, 2, property.DeclaringType);
            property.SetValue(target, ToLua.ToVar(L, IsStatic ? 2 : 3, property.PropertyType));
            return 0;
        }

        public void Destroy()
        {
            property = null;
        }
    }
}
