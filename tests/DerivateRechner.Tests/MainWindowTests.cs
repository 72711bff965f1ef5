/*
 * xUnit tests that drive an unlicensed MainWindow through its menu items, buttons and text boxes
 * and read its private fields by reflection. xUnit builds a new instance for each test, so every
 * test starts from a freshly shown window. Dispose closes every form left open, including charts
 * and tables. Parallel runs are switched off for the assembly, since all tests share
 * Application.OpenForms and look up their charts there.
 */
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DerivateRechner;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DerivateRechner.Tests
{
    /// <summary>
    /// The main window's jobs, driven as a user does: menu items and buttons of an unlicensed program.
    /// </summary>
    public class MainWindowTests : System.IDisposable
    {
        private readonly MainWindow _Win;

        public MainWindowTests()
        {
            // The test expects none.key and none.xml to be absent, so the window opens as the demo
            // version; the check result is not asserted.
            PelvoZo.Licence.Licence liz = new PelvoZo.Licence.Licence("none.key", "DerivateRechner", "none.xml", "DerivateRechner");
            liz.checkForLizence();
            _Win = new MainWindow(liz);
            _Win.Show();
            // Processing pending messages lets the window finish showing before a test reads it.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The forms are copied to an array first, because closing a form removes it from
            // OpenForms while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                f.Close();
        }

        private T Get<T>(string name)
        {
            // If a field is renamed in MainWindow, GetField returns null and the test fails with a
            // NullReferenceException.
            return (T)typeof(MainWindow).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Win);
        }

        private DerivateRechnerBasis Basis { get { return Get<DerivateRechnerBasis>("_DevRech"); } }

        [Fact]
        public void OpensWithTheDefaultScenarioUnlicensed()
        {
            Assert.True(_Win.Visible);
            Assert.Equal(0, Get<DataGridView>("MyData").Rows.Count);
            Assert.Equal(18, Basis.SpotPrice);
            // The third argument compares to 10 decimal places.
            Assert.Equal(0.05, Basis.RisikoloserZins, 10);
            Assert.Equal(0.2, Basis.Risiko, 10);
            Assert.Equal("XY Aktie", Get<TextBox>("NameUnderlying").Text);
            Assert.Equal(16, Get<ListBox>("Finanzinstrumente").Items.Count);
        }

        [Fact]
        public void BullSpreadMenuFillsTheGridAndDrawsTheChart()
        {
            Get<ToolStripMenuItem>("bullSpreadToolStripMenuItem").PerformClick();

            // The bull spread has two legs, so the grid shows two rows; Single also requires that
            // exactly one chart has opened.
            Assert.Equal(2, Get<DataGridView>("MyData").Rows.Count);
            Diagramm chart = Application.OpenForms.OfType<Diagramm>().Single();
            Assert.StartsWith("Bull Spread: +1 Call (eur.) 15 -1 Call (eur.) 25", chart.Text);

            using (Bitmap bmp = new Bitmap(chart.Width, chart.Height))
            {
                chart.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                int red = 0;
                // Only every second column and row is sampled, so 50 red samples stand for roughly
                // 200 red pixels.
                for (int x = 0; x < bmp.Width; x += 2)
                    for (int y = 0; y < bmp.Height; y += 2)
                        if (bmp.GetPixel(x, y).ToArgb() == Color.Red.ToArgb()) red++;
                Assert.True(red > 50, "the total payoff line is drawn in red");
            }
        }

        [Fact]
        public void ChartWithoutProbabilityDrawsNoBlackLineAcrossThePlot()
        {
            Get<CheckBox>("cbNV").Checked = false;
            Get<ToolStripMenuItem>("bullSpreadToolStripMenuItem").PerformClick();

            using (Bitmap bmp = Draw(Application.OpenForms.OfType<Diagramm>().Single()))
            {
                // Between Kurs 2 and 12 the total payoff lies on the zero line and the plot is white.
                int from = (int)(bmp.Width * 0.1), to = (int)(bmp.Width * 0.3);
                // With a client width of 1200, columns 120 to 359 are scanned, and a row fails
                // once 120 or more of those 240 pixels are dark.
                for (int y = (int)(bmp.Height * 0.1); y < bmp.Height * 0.85; y++)
                {
                    int dark = 0;
                    for (int x = from; x < to; x++)
                        if (bmp.GetPixel(x, y).GetBrightness() < 0.3f) dark++;
                    Assert.True(dark < (to - from) / 2, "black line at y = " + y);
                }
            }
        }

        [Fact]
        public void ChartRedrawnWithoutGreeksScalesAsIfTheyWereNeverShown()
        {
            // With 0.01 years to run the gamma (*10) of the bull spread exceeds the payoff's scale.
            Get<ToolStripMenuItem>("bullSpreadToolStripMenuItem").PerformClick();
            // The value is typed with a decimal comma.
            Get<TextBox>("Jahre").Text = "0,01";
            // Each click of button2 opens another Diagramm, so Last picks the one just made.
            Get<Button>("button2").PerformClick();
            Diagramm withGreeks = Application.OpenForms.OfType<Diagramm>().Last();
            Draw(withGreeks).Dispose();
            // After these draws the chart has an image, so the resize below passes the guard in
            // Diagramm and restarts the chart.
            Draw(withGreeks).Dispose();
            withGreeks.ShowGreeks = false;
            // The new size fires Resize, which restarts and invalidates the chart with greeks now
            // switched off.
            withGreeks.ClientSize = new Size(1000, 600);

            Get<CheckBox>("cbGreeks").Checked = false;
            Get<Button>("button2").PerformClick();
            Diagramm withoutGreeks = Application.OpenForms.OfType<Diagramm>().Last();
            withoutGreeks.ClientSize = new Size(1000, 600);

            // Every third pixel of the restarted chart must equal the chart drawn without greeks
            // from the start.
            using (Bitmap redrawn = Draw(withGreeks))
            using (Bitmap fresh = Draw(withoutGreeks))
                for (int x = 0; x < fresh.Width; x += 3)
                    for (int y = 0; y < fresh.Height; y += 3)
                        Assert.Equal(fresh.GetPixel(x, y), redrawn.GetPixel(x, y));
        }

        private static Bitmap Draw(Form chart)
        {
            Bitmap bmp = new Bitmap(chart.ClientSize.Width, chart.ClientSize.Height);
            chart.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        [Fact]
        public void Button2HandsTheUnderlyingToTheChart()
        {
            Get<ToolStripMenuItem>("bullSpreadToolStripMenuItem").PerformClick();
            Get<TextBox>("NameUnderlying").Text = "Siemens";
            // Index 1 of TypUnderlying is expected to read Aktienindex.
            Get<ComboBox>("TypUnderlying").SelectedIndex = 1;
            Get<Button>("button2").PerformClick();

            Assert.StartsWith("Basiswert Siemens (Aktienindex), ", Basis.DatenUnderlying);
        }

        [Fact]
        public void Button3AddsTheChosenInstrument()
        {
            // Index 2 of the list is expected to be a put, stored with Typ P.
            Get<ListBox>("Finanzinstrumente").SelectedIndex = 2;
            Get<TextBox>("Stückzahl").Text = "-3";
            Get<TextBox>("Basispreis").Text = "22";
            Get<Button>("button3").PerformClick();

            DataRow leg = Basis.Daten.Rows.Cast<DataRow>().Single();
            Assert.Equal("P", leg["Typ"]);
            // Stückzahl is compared as a boxed int and Basispreis as a double, so the column types
            // matter.
            Assert.Equal(-3, leg["Stückzahl"]);
            Assert.Equal(22.0, leg["Basispreis"]);
            Assert.Equal(1, Get<DataGridView>("MyData").Rows.Count);
        }

        [Fact]
        public void Button5InvertsTheStructure()
        {
            Get<ToolStripMenuItem>("bullSpreadToolStripMenuItem").PerformClick();
            Get<Button>("button5").PerformClick();

            DataRow[] legs = Basis.Daten.Rows.Cast<DataRow>().ToArray();
            // Inverting negates each quantity, so +1 and -1 become -1 and +1, and renames the
            // legs.
            Assert.Equal(new[] { -1, 1 }, legs.Select(r => (int)r["Stückzahl"]));
            Assert.Equal("-1 Call (eur.) 15", legs[0]["Title"]);
        }

        [Fact]
        public void StrukturLöschenEmptiesTheStructure()
        {
            Get<ToolStripMenuItem>("bullSpreadToolStripMenuItem").PerformClick();
            Get<ToolStripMenuItem>("strukturLöschenToolStripMenuItem").PerformClick();

            Assert.Equal(0, Basis.Daten.Rows.Count);
            Assert.Equal(0, Get<DataGridView>("MyData").Rows.Count);
        }

        [Fact]
        public void ZwischenwerteAnzeigenShowsTheResultRows()
        {
            Get<ToolStripMenuItem>("bullSpreadToolStripMenuItem").PerformClick();
            Get<ToolStripMenuItem>("zwischenwerteAnzeigenToolStripMenuItem").PerformClick();

            Ergebnis table = Application.OpenForms.OfType<Ergebnis>().Single();
            DataGridView grid = table.Controls.OfType<DataGridView>().Single();
            // Ergebnis hides the new-row line, so the grid's row count equals the table's.
            Assert.Equal(Basis.Ergebnis.Rows.Count, grid.Rows.Count);
            Assert.Equal(Basis.Ergebnis.Columns.Count, grid.Columns.Count);
        }
    }
}
