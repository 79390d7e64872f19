using System;
using System.Windows.Forms;

namespace Cysator.Tests
{
    /// <summary>Drives a dialog as its caller opens it: shown modally, worked from its Shown event.</summary>
    internal static class Dialogs
    {
        //! Shows the dialog, runs onShown on it once it is open, and returns it closed.
        public static T Open<T>(T dlg, Action<T> onShown) where T : Form
        {
            dlg.Shown += (s, e) => onShown(dlg);
            dlg.ShowDialog();
            dlg.Dispose();
            return dlg;
        }

        public static T Open<T>(Action<T> onShown) where T : Form, new()
        {
            return Open(new T(), onShown);
        }

        //! The control of that name, at any depth.
        public static C Ctrl<C>(Control dlg, string name) where C : Control
        {
            return (C)dlg.Controls.Find(name, true)[0];
        }

        public static void Press(Control dlg, string button)
        {
            Ctrl<Button>(dlg, button).PerformClick();
        }

        //! A closed rectangle w by h from the origin, as a contour or field outline.
        public static Cpl_Net.VertexArray Rect(double w, double h)
        {
            Cpl_Net.VertexArray va = new Cpl_Net.VertexArray();
            foreach (Cpl_Net.Point3d p in new[] { new Cpl_Net.Point3d(0, 0, 0), new Cpl_Net.Point3d(w, 0, 0), new Cpl_Net.Point3d(w, h, 0), new Cpl_Net.Point3d(0, h, 0), new Cpl_Net.Point3d(0, 0, 0) })
                va.append(p);
            return va;
        }
    }
}
