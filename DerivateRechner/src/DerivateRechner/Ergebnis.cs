/*
 * A read-only window whose grid fills the client area and shows whatever DataTable is passed to
 * ZeigeErgebnis, with alternate rows tinted.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DerivateRechner
{
    /// <summary>
    /// Zeigt die Zwischenwerte einer Berechnung in einer Tabelle
    /// </summary>
    public class Ergebnis : System.Windows.Forms.Form
    {
        private DataGridView MyData = new DataGridView();

        public Ergebnis()
        {
            this.MyData.Dock = DockStyle.Fill;
            this.MyData.ReadOnly = true;
            // Without the empty new-row line, the grid shows exactly as many rows as the table
            // holds.
            this.MyData.AllowUserToAddRows = false;
            this.MyData.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;
            this.Controls.Add(this.MyData);
            this.ClientSize = new Size(900, 600);
            this.Text = "Zwischenwerte";
        }

        public void ZeigeErgebnis(DataTable Daten)
        {
            this.MyData.DataSource = Daten;
        }
    }
}
