using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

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

        /// <summary>
        /// Runs the action and closes each message box it shows, as a user would; returns their texts.
        /// </summary>
        public static string[] AnswerMessageBoxes(Action action)
        {
            var texts = new System.Collections.Generic.List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Get<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
            }
            return texts.ToArray();
        }
    }

    internal class MissingMemberException : System.Exception
    {
        public MissingMemberException(string name) : base(name) { }
    }
}
