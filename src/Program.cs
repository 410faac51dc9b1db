/*
 * Turns on visual styles, then runs the main menu form's message loop until that form closes.
 */
namespace WindowsFormsApplication1
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        // Methods
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmPrincipal());
        }
    }
}
