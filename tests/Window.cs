using System;
using System.Reflection;

namespace DirectDisplayDriving.Tests
{
    /// <summary>
    /// Reaches the controls of Hlavni and raises their events, so each test goes through the
    /// Designer's wiring to the handlers.
    /// </summary>
    static class Window
    {
        public static T Field<T>(Hlavni hlavni, string name)
        {
            return (T)typeof(Hlavni).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(hlavni);
        }

        // Calls a protected On... method of a control, e.g. OnTick of a timer or OnMouseHover of a
        // label, as the control does when the event really happens.
        public static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }
    }
}
