using System.Reflection;
using Xunit;

// The tests share the clipboard and the settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Picture2Web.Tests
{
    /// <summary>Reaches the private handlers and fields of the forms, as their events would.</summary>
    static class Reach
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        public static object Call(object form, string name, params object[] args)
        {
            return form.GetType().GetMethod(name, Private).Invoke(form, args);
        }
    }
}
