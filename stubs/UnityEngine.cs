// Stand-in for the Unity engine's Java bridge, which is not on these machines. A Java class name
// stands for the C# class of the same full name in this folder; each call is made by its method
// name on that class or object, and an object that a call returns comes back wrapped, as the
// engine does.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        readonly Type type_;

        object target_;

        internal AndroidJavaObject(Type type, object target)
        {
            type_ = type;
            target_ = target;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(target_ ?? throw new ObjectDisposedException(type_.FullName), methodName, args));
        }

        public void Dispose()
        {
            target_ = null;
        }

        protected object Invoke(object target, string methodName, object[] args)
        {
            BindingFlags flags = BindingFlags.Public | (target == null ? BindingFlags.Static : BindingFlags.Instance);
            MethodInfo method = type_.GetMethod(methodName, flags) ?? throw new MissingMethodException(type_.FullName, methodName);
            return method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }

        protected static T Result<T>(object result)
        {
            if (typeof(T) == typeof(AndroidJavaObject)) {
                return (T)(object)(result == null ? null : new AndroidJavaObject(result.GetType(), result));
            }
            return (T)result;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
            : base(typeof(AndroidJavaClass).Assembly.GetType(className, true), null)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallStatic<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Result<T>(Invoke(null, methodName, args));
        }
    }
}
