using System;
using System.Windows.Forms;

namespace PelvoZo.WindowsForms
{
    public static class Tools
    {
        /// <summary>
        /// Prüft ob die Bildschirmauflösung hoch genug für die gegebene Anwendung ist. Es werden alle angeschlossenen Bildschirme geprüft.
        /// </summary>
        /// <param name="form">Form-Instanz</param>
        /// <returns>true wenn Auflösung hoch genug ist, ansonsten false</returns>
        public static bool IsScreenResolutionBigEnough(Form form)
        {
            //Prüfen ob die Properties der Form gesetzt sind
            if (form.MinimumSize.Width == 0 || form.MinimumSize.Height == 0)
            {
                // A zero MinimumSize would make every screen pass, so it is rejected instead of
                // returning true.
                throw new Exception("The MinimumSize Properties Width and Height of the given form have to be set or use overloaded function 'IsScreenResolutionBigEnough(int width, int height)' instead");
            }            
           
            return IsScreenResolutionBigEnough(form.MinimumSize.Width, form.MinimumSize.Height);
        }

        /// <summary>
        /// Prüft ob die Bildschirmauflösung hoch genug für die gegebene Anwendung ist. Es werden alle angeschlossenen Bildschirme geprüft.
        /// </summary>
        /// <param name="width">mindestbreite</param>
        /// <param name="height">Mindesthöhe</param>
        /// <returns>true wenn hoch genug, ansonsten false</returns>
        public static bool IsScreenResolutionBigEnough(int width, int height)
        {

            System.Management.ManagementScope Scope = new System.Management.ManagementScope();
            // Each video controller reported by WMI stands for a screen, and every one of them
            // must meet the minimum.
            System.Management.ObjectQuery Query = new System.Management.ObjectQuery("select * from Win32_VideoController");
            System.Management.ManagementObjectSearcher Search = new System.Management.ManagementObjectSearcher(Scope, Query);

            System.Management.ManagementObjectCollection Col = Search.Get();

            int aktwidth;
            int aktheight;

            foreach (System.Management.ManagementObject Obj in Col)
            {
                // The resolution properties are read as text and parsed. A controller that reports
                // no resolution (inactive, virtual or remote) shows no screen and is skipped.
                if (Obj["CurrentHorizontalResolution"] == null || Obj["CurrentVerticalResolution"] == null) continue;
                aktwidth = int.Parse(Obj["CurrentHorizontalResolution"].ToString());
                aktheight = int.Parse(Obj["CurrentVerticalResolution"].ToString());

                if (aktwidth < width || aktheight < height)
                {
                    return false;
                }
            }
            // Also returns true when WMI reports no controllers at all.
            return true;
        }
    }
}
