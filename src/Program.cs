/*
 * Starts the application by setting up the login session through Software.Initialize before visual
 * styles are set and the main form runs. Authentication state and the display name therefore exist
 * when FrmMainForm is constructed.
 */
using System;
using System.Windows.Forms;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;

namespace Jaltelio.Common.Ui.GenesisToolBox
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Software.Initialize();
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmMainForm());
        }
    }
}
