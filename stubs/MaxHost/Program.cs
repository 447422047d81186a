// Stands in for 3ds Max, the host of the 3ds Max Edition: it does 3ds Max's part and no more.
// It creates the PIXELED window as 3ds Max does, runs its loader (printed by the MaxScript
// stand-in), shows the window and ends when the window is closed, which only hides it.
using System;
using System.Windows.Forms;
using pixeledCore;

namespace MaxHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            pixFormMax window = new pixFormMax();
            window.loadMacro();
            window.VisibleChanged += delegate { if (!window.Visible) Application.ExitThread(); };
            window.Show();
            Application.Run();
        }
    }
}
