/*
 * Start of the MIRELORXYZ library: a window holding an XToolControl joined to an XSceneControl
 * through SceneControl; the reset callback writes into the title that it ran.
 */
using System;
using System.Windows.Forms;

namespace MIRELOR.XYZ.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form { Text = "MIRELORXYZ", Width = 640, Height = 480 };
            XSceneControl scene = new XSceneControl { Dock = DockStyle.Fill };
            XToolControl tools = new XToolControl { Dock = DockStyle.Top, SceneControl = scene };
            int resets = 0;
            tools.callbackFunOnResetStatus = () => form.Text = "MIRELORXYZ - reset " + (++resets);
            form.Controls.Add(scene);
            form.Controls.Add(tools);
            Application.Run(form);
        }
    }
}
