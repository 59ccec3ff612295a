// A stand-in for the device (not Android): each call prints its class, member and arguments. A
// static string field answers "Class.FIELD", a call that answers a Java object answers one named
// after the call, and any other call answers the default.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected string className;

        protected AndroidJavaObject()
        {
        }

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
            Console.WriteLine("android: new " + className + "(" + string.Join(", ", args) + ")");
        }

        private T Answer<T>(string member)
        {
            string said = className + "." + member;
            Console.WriteLine("android: " + said);
            return typeof(T) == typeof(AndroidJavaObject) ? (T) (object) new AndroidJavaObject { className = said } : default;
        }

        public void Call(string methodName, params object[] args)
        {
            Answer<object>(methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName + "(" + string.Join(", ", args) + ")");
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            return Answer<T>(methodName + "(" + string.Join(", ", args) + ")");
        }

        public T GetStatic<T>(string fieldName)
        {
            T answer = Answer<T>(fieldName);
            return typeof(T) == typeof(string) ? (T) (object) (className + "." + fieldName) : answer;
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base()
        {
            this.className = className;
        }
    }
}
