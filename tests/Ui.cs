/*
 * Lets tests trigger WinForms behaviour without a message loop by invoking non-public instance
 * members through reflection: protected event raisers, private fields and designer-style timer
 * tick handlers, searching base classes where needed.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>Drives controls as their events would: the protected On... methods and private handlers.</summary>
static class Ui
{
    const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Instance;

    public static void Raise(Control control, string method, EventArgs e)
    {
        // The overload is looked up by the runtime type of e, with no check before Invoke.
        control.GetType().GetMethod(method, Members, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
    }

    public static void Click(Control control)
    {
        Raise(control, "OnClick", EventArgs.Empty);
    }

    public static void Choose(ToolStrip menu, ToolStripItem item)
    {
        typeof(ToolStrip).GetMethod("OnItemClicked", Members).Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(item) });
    }

    public static T Field<T>(object owner, string name)
    {
        // Walks up base classes because GetField with NonPublic does not return private fields
        // declared on a base type.
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, Members);
            if (field != null) return (T)field.GetValue(owner);
        }
        // Reached only when no class in the chain declares the field.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>Runs the control's animation timer tick by tick until it stops itself, as its timer would.</summary>
    public static int Animate(Control control, string timer = "timer1")
    {
        int ticks = 0;
        // The 100-tick cap ends the loop if the handler never disables its timer.
        while (Field<Timer>(control, timer).Enabled && ticks < 100)
        {
            Tick(control, timer);
            ticks++;
        }
        return ticks;
    }

    public static void Tick(Control control, string timer = "timer1")
    {
        for (Type type = control.GetType(); type != null; type = type.BaseType)
        {
            MethodInfo tick = type.GetMethod(timer + "_Tick", Members | BindingFlags.DeclaredOnly);
            if (tick != null)
            {
                // Passes a null sender and stops at the most derived declaration; if no class
                // declares the handler, nothing runs.
                tick.Invoke(control, new object[] { null, EventArgs.Empty });
                return;
            }
        }
    }
}
