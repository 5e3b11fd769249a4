using System.Reflection;
using System.Windows.Forms;

// How the tests reach the forms' own members and let the messages their calls queue be handled.
static class FormAccess
{
    internal static void Pump()
    {
        for (int i = 0; i < 10; i++) Application.DoEvents();
    }

    internal static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }

    internal static void Invoke(object o, string name, params object[] args)
    {
        o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        Pump();
    }
}
