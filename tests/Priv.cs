using System.Reflection;

namespace Tests
{
    /// <summary>Reaches the designer's private controls and handlers, as the form's own events do.</summary>
    internal static class Priv
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object obj, string name)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, All);
                if (field != null) return (T)field.GetValue(obj);
                var property = type.GetProperty(name, All);
                if (property != null) return (T)property.GetValue(obj);
            }
            throw new MissingMemberException(name);
        }

        public static object Call(object obj, string name, params object[] args)
        {
            for (var type = obj.GetType(); type != null; type = type.BaseType)
            {
                var method = type.GetMethod(name, All);
                if (method != null) return method.Invoke(obj, args);
            }
            throw new MissingMemberException(name);
        }
    }

    internal class MissingMemberException : System.Exception
    {
        public MissingMemberException(string name) : base(name) { }
    }
}
