/*
 * Shows a structure's results in a window through a DrawChart it owns. The public setters only
 * pass display options, the title and the underlying's text on to the chart, and SetDataSource
 * hands over a copy of the result table of the DerivateRechnerBasis given to the constructor. Each
 * paint sizes the chart to the client area and draws it. A resize restarts the chart and asks for
 * a new paint, but only after the chart has produced an image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DerivateRechner
{
    /// <summary>
    /// Diagrammfenster: zeichnet das Ergebnis einer Struktur mit DrawChart
    /// </summary>
    public class Diagramm : System.Windows.Forms.Form
    {
        private PelvoZo.Licence.Licence _Licence;
        private DerivateRechnerBasis _DevRech;
        private DrawChart _Chart = new DrawChart();

        public Diagramm(PelvoZo.Licence.Licence liz, DerivateRechnerBasis devRech)
        {
            _Licence = liz;
            _DevRech = devRech;
            _Chart.XTitle = DerivateRechnerRes.XTitle;

            this.ClientSize = new Size(1200, 700);
            this.BackColor = Color.LightSteelBlue;
            // Double buffering avoids flicker, since every Paint draws the whole chart again.
            this.DoubleBuffered = true;
            this.Paint += new PaintEventHandler(this.Diagramm_Paint);
            this.Resize += new EventHandler(this.Diagramm_Resize);
        }

        public bool ShowDetails
        {
            set { _Chart.ShowDetails = value; }
        }

        public bool ShowPrice
        {
            set { _Chart.ShowPrice = value; }
        }

        public bool ShowGreeks
        {
            set { _Chart.ShowGreeks = value; }
        }

        public bool ShowProbability
        {
            set { _Chart.ShowProbability = value; }
        }

        public double PriceUnderlying
        {
            set { _Chart.PriceUnderlying = value; }
        }

        public string Title
        {
            set
            {
                _Chart.Title = value;
                // The title also becomes the window caption, so an open chart can be found by its
                // text.
                this.Text = value;
            }
        }

        public string DatenUnderlying
        {
            set { _Chart.DatenUnderlying = value; }
        }

        /// <summary>
        /// Übergibt eine Kopie der Ergebnistabelle, damit das Diagramm bei neuer Berechnung erhalten bleibt
        /// </summary>
        public void SetDataSource()
        {
            _Chart.DataSource = _DevRech.Ergebnis.Copy();
        }

        private void Diagramm_Paint(object sender, PaintEventArgs e)
        {
            // The size is read on every paint, so a resized window is drawn at its new size.
            _Chart.Width = this.ClientSize.Width;
            _Chart.Height = this.ClientSize.Height;
            _Chart.Zeichnen(e.Graphics);
        }

        private void Diagramm_Resize(object sender, EventArgs e)
        {
            // Restart needs a chart that has been drawn once
            if (_Chart.GetImage() == null) return;
            _Chart.Restart();
            this.Invalidate();
        }
    }
}
