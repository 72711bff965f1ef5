using System;
using System.Windows.Forms;

namespace DerivateRechner
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Schlüsseldatei und Benutzerdatei liegen neben dem Programm; ohne sie läuft die Demoversion
            PelvoZo.Licence.Licence liz = new PelvoZo.Licence.Licence("DerivateRechner.key", "DerivateRechner", "DerivateRechner.xml", "DerivateRechner");
            liz.checkForLizence();

            Application.Run(new MainWindow(liz));
        }
    }
}
