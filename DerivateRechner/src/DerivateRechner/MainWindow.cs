/*
 * Drives a derivatives calculator's main window: it reads market inputs from text boxes into one
 * shared DerivateRechnerBasis instance, builds a structure of positions, and hands the result to a
 * chart window. Preset menu handlers run SetStandard, add their legs, then Calculate, UpdateDaten
 * and ZeichneDiagramm. Manual entry adds one instrument per click through button3_Click, and
 * ShowStruktur first copies the fields back via SetzeWerte before charting. Percent fields are
 * held in the calculator as fractions and scaled by 100 for display. Structures are saved and
 * loaded by serializing the whole calculator object, and a licence object restricts some controls
 * and instruments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using PelvoZo.Licence;

using ZalsaVan;

namespace DerivateRechner
{
    /// <summary>
    /// Hauptfenster
    /// </summary>
    public class MainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Single calculator instance that every handler reads and changes; LoadStructure replaces
        /// it outright with a deserialized object, so each method reads the field afresh rather
        /// than keeping its own reference.
        /// </summary>
        private DerivateRechnerBasis _DevRech; // DerivateRechnerBasis
        /// <summary>
        /// Licence object passed to the constructor; its Licenced flag gates list entries above
        /// index 4 in button3_Click, and it receives the gated controls in FullVersionCheck and the
        /// registration dialog in Register.
        /// </summary>
        private PelvoZo.Licence.Licence _Licence; // Testversion?

        #region Vom Windows Form Designer generierter Code

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Looks up localized texts in the DerivateRechner.DerivateRechnerRes resources of this
        /// assembly; every caption, column header and message shown by the handlers comes through
        /// GetString, which returns null for a missing key.
        /// </summary>
        ResourceManager _RM = new ResourceManager("DerivateRechner.DerivateRechnerRes", typeof(MainWindow).Assembly);

        private Button button1;
        /// <summary>
        /// Grid bound to the calculator's Daten in UpdateDaten; its row count is what
        /// ZeichneDiagramm tests before it opens a chart.
        /// </summary>
        private DataGridView MyData;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem programmToolStripMenuItem;
        private ToolStripMenuItem beendenToolStripMenuItem;
        private ToolStripMenuItem optionsstrategienToolStripMenuItem;
        private ToolStripMenuItem einfacheStrategienToolStripMenuItem;
        private ToolStripMenuItem gewinnHebelnToolStripMenuItem;
        private ToolStripMenuItem aktienanleiheToolStripMenuItem;
        private ToolStripMenuItem coveredCallWritingToolStripMenuItem;
        private ToolStripMenuItem statischePortfolioInsuranceToolStripMenuItem;
        private ToolStripMenuItem gedeckterLeerverkaufVonAktienToolStripMenuItem;
        private ToolStripMenuItem spreadsToolStripMenuItem;
        private ToolStripMenuItem bullSpreadToolStripMenuItem;
        private ToolStripMenuItem bToolStripMenuItem;
        private ToolStripMenuItem bearSpreadToolStripMenuItem;
        private ToolStripMenuItem bearSpreadMitPutsToolStripMenuItem;
        private ToolStripMenuItem datenToolStripMenuItem;
        private ToolStripMenuItem zwischenwerteAnzeigenToolStripMenuItem;
        private ToolStripMenuItem stranglesToolStripMenuItem;
        private ToolStripMenuItem straddleToolStripMenuItem;
        private ToolStripMenuItem strangleToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem überDieseSoftwareToolStripMenuItem;
        /// <summary>
        /// The four check boxes cbPrice, cbDetails, cbGreeks and cbNV only take effect when
        /// ZeichneDiagramm copies their states onto a new chart window; cbPrice, cbGreeks and cbNV
        /// start checked.
        /// </summary>
        private CheckBox cbPrice;
        private CheckBox cbDetails;
        private ToolStripMenuItem basisinstrumenteToolStripMenuItem;
        private Button button2;
        /// <summary>
        /// Rate in percent; it is divided by 100 on the way into the calculator, so "5" becomes
        /// 0.05, and multiplied back by 100 in UpdateDaten.
        /// </summary>
        private TextBox RisikoloserZins;
        private Label label1;
        private ToolStripMenuItem aktieToolStripMenuItem;
        private ToolStripMenuItem aktieShortToolStripMenuItem;
        private ToolStripMenuItem aktienToolStripMenuItem;
        private ToolStripMenuItem callToolStripMenuItem;
        private ToolStripMenuItem europäischerCallToolStripMenuItem;
        private ToolStripMenuItem europäischerCallShortToolStripMenuItem;
        private ToolStripMenuItem putToolStripMenuItem;
        private ToolStripMenuItem europäischerPutToolStripMenuItem;
        private ToolStripMenuItem europäischerPutShortToolStripMenuItem;
        /// <summary>
        /// Term in years, passed to Laufzeit without scaling.
        /// </summary>
        private TextBox Jahre;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Volatility in percent, stored in the calculator's Risiko as a fraction.
        /// </summary>
        private TextBox Vola;
        private Label label4;
        /// <summary>
        /// Return in percent, stored as a fraction in Rendite.
        /// </summary>
        private TextBox Rendite;
        /// <summary>
        /// Quantity for button3_Click, parsed with Convert.ToInt16, so values outside -32768 to
        /// 32767 or with decimals fail and show the instrument's error message; it is reset to "1"
        /// on every list selection change.
        /// </summary>
        private TextBox Stückzahl;
        private Label lblStückzahl;
        private Label label6;
        private Button button3;
        /// <summary>
        /// Shared price input whose label depends on the instrument: strike for options and power
        /// contracts, nominal value for the zero bond, delivery price for the future; it stays
        /// hidden for the share and the log S contract.
        /// </summary>
        private TextBox Basispreis;
        private Label lblBasispreis;
        private Label label5;
        private Label label7;
        /// <summary>
        /// Spot price of the underlying, passed to the calculator without scaling.
        /// </summary>
        private TextBox SpotPrice;
        private Label label8;
        private Label label9;
        /// <summary>
        /// Name prefixed to the chart title by ShowStruktur and offered as the default file name,
        /// with ".ser" appended, in SaveStructure.
        /// </summary>
        private TextBox Strukturname;
        private Label label10;
        /// <summary>
        /// AVon and ABis are the lower and upper ends of the price range, parsed with
        /// Convert.ToInt16 into Minimum and Maximum, so input such as 12.5 makes SetzeWerte throw.
        /// </summary>
        private TextBox AVon;
        private TextBox ABis;
        private Label label11;
        private Label label12;
        private ToolStripMenuItem butterflySpreadsToolStripMenuItem;
        private ToolStripMenuItem butterflySpreadMitPutsToolStripMenuItem;
        private ToolStripMenuItem zertifikateToolStripMenuItem;
        private ToolStripMenuItem garantierzertifikateToolStripMenuItem;
        private ToolStripMenuItem discountZertifikateToolStripMenuItem;
        private ToolStripMenuItem airbagZertifikateToolStripMenuItem;
        private ToolStripMenuItem aktienanleiheToolStripMenuItem1;
        private ToolStripMenuItem sprintZertifikateToolStripMenuItem;
        private ToolStripMenuItem outperformanceZertifikateToolStripMenuItem;
        private ToolStripMenuItem synthetischeBasisinstrumenteToolStripMenuItem;
        private ToolStripMenuItem aktieToolStripMenuItem1;
        private ToolStripMenuItem futuresToolStripMenuItem;
        private ToolStripMenuItem futuresLongToolStripMenuItem;
        private ToolStripMenuItem futuresShortToolStripMenuItem;
        private ToolStripMenuItem aktieLongToolStripMenuItem;
        private ToolStripMenuItem aktieShortToolStripMenuItem1;
        private Button button5;
        private ToolStripMenuItem futureToolStripMenuItem;
        private ToolStripMenuItem futureLongToolStripMenuItem;
        private ToolStripMenuItem futureShortToolStripMenuItem;
        private ToolStripMenuItem hilfeToolStripMenuItem;
        private ToolStripMenuItem condorMitCallsToolStripMenuItem;
        private ToolStripMenuItem condorMitPutsToolStripMenuItem;
        private ToolStripMenuItem ratioSpreadMitCallsToolStripMenuItem;
        private ToolStripMenuItem ratioSpreadMitPutsToolStripMenuItem;
        private ToolStripMenuItem callRatioSpreadToolStripMenuItem;
        private ToolStripMenuItem putRatioSpreadToolStripMenuItem;
        private ToolStripMenuItem lizenzbedingungenToolStripMenuItem;
        private ToolStripMenuItem stripsToolStripMenuItem;
        private ToolStripMenuItem strapToolStripMenuItem;
        private ToolStripMenuItem diagrammAnzeigenToolStripMenuItem;
        private ToolStripMenuItem strukturLöschenToolStripMenuItem;
        private ToolStripMenuItem strukturSpeichernToolStripMenuItem;
        private ToolStripMenuItem strukturLadenToolStripMenuItem;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripMenuItem registrierenToolStripMenuItem;
        private Label label13;
        /// <summary>
        /// All four currency labels take the current culture's currency symbol in the constructor;
        /// Curr2 and Curr4 are shown and hidden with the price and cash fields in
        /// Finanzinstrumente_SelectedIndexChanged.
        /// </summary>
        private Label Curr1;
        private Label Curr2;
        private Label Curr3;
        private ToolStripButton toolStripButton4;
        private ToolStripMenuItem pelvozoImInternetToolStripMenuItem;
        private ToolStripMenuItem buyALicenseToolStripMenuItem;
        private CheckBox cbGreeks;
        private CheckBox cbNV;
        private ToolStripMenuItem americanCallLongToolStripMenuItem;
        private ToolStripMenuItem americanCallShortToolStripMenuItem;
        private ToolStripMenuItem americanPutLongToolStripMenuItem;
        private ToolStripMenuItem americanPutShortToolStripMenuItem;
        /// <summary>
        /// Underlying type; its two items are added in the constructor in the order that
        /// UpdateDaten and SetzeWerte map to the enum, and a change reruns ShowDividend.
        /// </summary>
        private ComboBox TypUnderlying;
        private Label label14;
        private TextBox NameUnderlying;
        private Label label15;
        private ToolStripMenuItem exoticOptionsToolStripMenuItem;
        private ToolStripMenuItem assetorNothingCallToolStripMenuItem;
        private ToolStripMenuItem assetOrNothingPutToolStripMenuItem;
        private Label Curr4;
        /// <summary>
        /// Second parameter field: the cash amount for cash-or-nothing options, parsed as Int16, or
        /// the exponent for power contracts, parsed as double.
        /// </summary>
        private TextBox Cash;
        private Label lblCash;
        private ToolStripMenuItem cashorNothingCallToolStripMenuItem;
        private ToolStripMenuItem cashorNothingPutToolStripMenuItem;
        /// <summary>
        /// Instrument list whose item order, fixed in the constructor, is what button3_Click and
        /// Finanzinstrumente_SelectedIndexChanged switch on by index; inserting an item shifts
        /// every index-based branch and the licence boundary after index 4.
        /// </summary>
        private ListBox Finanzinstrumente;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem logOptionToolStripMenuItem;
        private ToolStripMenuItem logSContractToolStripMenuItem;
        private ToolStripMenuItem powerContractToolStripMenuItem;
        /// <summary>
        /// Dividend yield in percent, stored as a fraction and shown only for the two underlying
        /// types handled in ShowDividend.
        /// </summary>
        private TextBox Dividende;
        private Label DivProz;
        private Label DivLbl;
        private ToolStripMenuItem standardPowerOptionCallToolStripMenuItem;
        private ToolStripMenuItem standardPowerPutToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the explicit path; with disposing false
            // only the base cleanup runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));

            this.button1 = new System.Windows.Forms.Button();
            this.MyData = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.programmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.diagrammAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strukturLöschenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strukturSpeichernToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strukturLadenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.basisinstrumenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktieShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.callToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.europäischerCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.europäischerCallShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.americanCallLongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.americanCallShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.putToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.europäischerPutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.europäischerPutShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.americanPutLongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.americanPutShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.futureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.futureLongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.futureShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exoticOptionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetorNothingCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assetOrNothingPutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashorNothingCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashorNothingPutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logOptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logSContractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerContractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardPowerOptionCallToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standardPowerPutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.synthetischeBasisinstrumenteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktieToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.aktieLongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktieShortToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.futuresToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.futuresLongToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.futuresShortToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsstrategienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.einfacheStrategienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gewinnHebelnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktienanleiheToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coveredCallWritingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statischePortfolioInsuranceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gedeckterLeerverkaufVonAktienToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spreadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bullSpreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearSpreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bearSpreadMitPutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.butterflySpreadsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.butterflySpreadMitPutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.condorMitCallsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.condorMitPutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.callRatioSpreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.putRatioSpreadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratioSpreadMitPutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ratioSpreadMitCallsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stranglesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.straddleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strangleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stripsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.strapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zertifikateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.garantierzertifikateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.discountZertifikateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.airbagZertifikateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aktienanleiheToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sprintZertifikateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outperformanceZertifikateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zwischenwerteAnzeigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.buyALicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registrierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lizenzbedingungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überDieseSoftwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pelvozoImInternetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cbPrice = new System.Windows.Forms.CheckBox();
            this.cbDetails = new System.Windows.Forms.CheckBox();
            this.button2 = new System.Windows.Forms.Button();
            this.RisikoloserZins = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Jahre = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.Vola = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Rendite = new System.Windows.Forms.TextBox();
            this.Stückzahl = new System.Windows.Forms.TextBox();
            this.lblStückzahl = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.Basispreis = new System.Windows.Forms.TextBox();
            this.lblBasispreis = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.SpotPrice = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.Strukturname = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.AVon = new System.Windows.Forms.TextBox();
            this.ABis = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.label13 = new System.Windows.Forms.Label();
            this.Curr1 = new System.Windows.Forms.Label();
            this.Curr2 = new System.Windows.Forms.Label();
            this.Curr3 = new System.Windows.Forms.Label();
            this.cbGreeks = new System.Windows.Forms.CheckBox();
            this.cbNV = new System.Windows.Forms.CheckBox();
            this.TypUnderlying = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.NameUnderlying = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Curr4 = new System.Windows.Forms.Label();
            this.lblCash = new System.Windows.Forms.Label();
            this.Cash = new System.Windows.Forms.TextBox();
            this.Finanzinstrumente = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.Dividende = new System.Windows.Forms.TextBox();
            this.DivProz = new System.Windows.Forms.Label();
            this.DivLbl = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.MyData)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.TabStop = false;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // MyData
            // 
            resources.ApplyResources(this.MyData, "MyData");
            this.MyData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MyData.Name = "MyData";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.programmToolStripMenuItem,
            this.basisinstrumenteToolStripMenuItem,
            this.synthetischeBasisinstrumenteToolStripMenuItem,
            this.optionsstrategienToolStripMenuItem,
            this.zertifikateToolStripMenuItem,
            this.datenToolStripMenuItem,
            this.toolStripMenuItem1});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // programmToolStripMenuItem
            // 
            this.programmToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.diagrammAnzeigenToolStripMenuItem,
            this.strukturLöschenToolStripMenuItem,
            this.strukturSpeichernToolStripMenuItem,
            this.strukturLadenToolStripMenuItem,
            this.beendenToolStripMenuItem});
            this.programmToolStripMenuItem.Name = "programmToolStripMenuItem";
            resources.ApplyResources(this.programmToolStripMenuItem, "programmToolStripMenuItem");
            // 
            // diagrammAnzeigenToolStripMenuItem
            // 
            this.diagrammAnzeigenToolStripMenuItem.Name = "diagrammAnzeigenToolStripMenuItem";
            resources.ApplyResources(this.diagrammAnzeigenToolStripMenuItem, "diagrammAnzeigenToolStripMenuItem");
            this.diagrammAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.diagrammAnzeigenToolStripMenuItem_Click);
            // 
            // strukturLöschenToolStripMenuItem
            // 
            this.strukturLöschenToolStripMenuItem.Image = global::DerivateRechner.Properties.Resources.delete;
            this.strukturLöschenToolStripMenuItem.Name = "strukturLöschenToolStripMenuItem";
            resources.ApplyResources(this.strukturLöschenToolStripMenuItem, "strukturLöschenToolStripMenuItem");
            this.strukturLöschenToolStripMenuItem.Click += new System.EventHandler(this.strukturLöschenToolStripMenuItem_Click);
            // 
            // strukturSpeichernToolStripMenuItem
            // 
            this.strukturSpeichernToolStripMenuItem.Image = global::DerivateRechner.Properties.Resources.save;
            this.strukturSpeichernToolStripMenuItem.Name = "strukturSpeichernToolStripMenuItem";
            resources.ApplyResources(this.strukturSpeichernToolStripMenuItem, "strukturSpeichernToolStripMenuItem");
            this.strukturSpeichernToolStripMenuItem.Click += new System.EventHandler(this.strukturSpeichernToolStripMenuItem_Click);
            // 
            // strukturLadenToolStripMenuItem
            // 
            this.strukturLadenToolStripMenuItem.Image = global::DerivateRechner.Properties.Resources.open;
            this.strukturLadenToolStripMenuItem.Name = "strukturLadenToolStripMenuItem";
            resources.ApplyResources(this.strukturLadenToolStripMenuItem, "strukturLadenToolStripMenuItem");
            this.strukturLadenToolStripMenuItem.Click += new System.EventHandler(this.strukturLadenToolStripMenuItem_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Image = global::DerivateRechner.Properties.Resources._active__Exit;
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // basisinstrumenteToolStripMenuItem
            // 
            this.basisinstrumenteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktieToolStripMenuItem,
            this.callToolStripMenuItem,
            this.putToolStripMenuItem,
            this.futureToolStripMenuItem,
            this.exoticOptionsToolStripMenuItem});
            this.basisinstrumenteToolStripMenuItem.Name = "basisinstrumenteToolStripMenuItem";
            resources.ApplyResources(this.basisinstrumenteToolStripMenuItem, "basisinstrumenteToolStripMenuItem");
            // 
            // aktieToolStripMenuItem
            // 
            this.aktieToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktienToolStripMenuItem,
            this.aktieShortToolStripMenuItem});
            this.aktieToolStripMenuItem.Name = "aktieToolStripMenuItem";
            resources.ApplyResources(this.aktieToolStripMenuItem, "aktieToolStripMenuItem");
            // 
            // aktienToolStripMenuItem
            // 
            this.aktienToolStripMenuItem.Name = "aktienToolStripMenuItem";
            resources.ApplyResources(this.aktienToolStripMenuItem, "aktienToolStripMenuItem");
            this.aktienToolStripMenuItem.Click += new System.EventHandler(this.aktienToolStripMenuItem_Click_1);
            // 
            // aktieShortToolStripMenuItem
            // 
            this.aktieShortToolStripMenuItem.Name = "aktieShortToolStripMenuItem";
            resources.ApplyResources(this.aktieShortToolStripMenuItem, "aktieShortToolStripMenuItem");
            this.aktieShortToolStripMenuItem.Click += new System.EventHandler(this.aktieShortToolStripMenuItem_Click_1);
            // 
            // callToolStripMenuItem
            // 
            this.callToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.europäischerCallToolStripMenuItem,
            this.europäischerCallShortToolStripMenuItem,
            this.americanCallLongToolStripMenuItem,
            this.americanCallShortToolStripMenuItem});
            this.callToolStripMenuItem.Name = "callToolStripMenuItem";
            resources.ApplyResources(this.callToolStripMenuItem, "callToolStripMenuItem");
            // 
            // europäischerCallToolStripMenuItem
            // 
            this.europäischerCallToolStripMenuItem.Name = "europäischerCallToolStripMenuItem";
            resources.ApplyResources(this.europäischerCallToolStripMenuItem, "europäischerCallToolStripMenuItem");
            this.europäischerCallToolStripMenuItem.Click += new System.EventHandler(this.europäischerCallToolStripMenuItem_Click_1);
            // 
            // europäischerCallShortToolStripMenuItem
            // 
            this.europäischerCallShortToolStripMenuItem.Name = "europäischerCallShortToolStripMenuItem";
            resources.ApplyResources(this.europäischerCallShortToolStripMenuItem, "europäischerCallShortToolStripMenuItem");
            this.europäischerCallShortToolStripMenuItem.Click += new System.EventHandler(this.europäischerCallShortToolStripMenuItem_Click_1);
            // 
            // americanCallLongToolStripMenuItem
            // 
            this.americanCallLongToolStripMenuItem.Name = "americanCallLongToolStripMenuItem";
            resources.ApplyResources(this.americanCallLongToolStripMenuItem, "americanCallLongToolStripMenuItem");
            this.americanCallLongToolStripMenuItem.Click += new System.EventHandler(this.americanCallLongToolStripMenuItem_Click);
            // 
            // americanCallShortToolStripMenuItem
            // 
            this.americanCallShortToolStripMenuItem.Name = "americanCallShortToolStripMenuItem";
            resources.ApplyResources(this.americanCallShortToolStripMenuItem, "americanCallShortToolStripMenuItem");
            this.americanCallShortToolStripMenuItem.Click += new System.EventHandler(this.americanCallShortToolStripMenuItem_Click);
            // 
            // putToolStripMenuItem
            // 
            this.putToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.europäischerPutToolStripMenuItem,
            this.europäischerPutShortToolStripMenuItem,
            this.americanPutLongToolStripMenuItem,
            this.americanPutShortToolStripMenuItem});
            this.putToolStripMenuItem.Name = "putToolStripMenuItem";
            resources.ApplyResources(this.putToolStripMenuItem, "putToolStripMenuItem");
            // 
            // europäischerPutToolStripMenuItem
            // 
            this.europäischerPutToolStripMenuItem.Name = "europäischerPutToolStripMenuItem";
            resources.ApplyResources(this.europäischerPutToolStripMenuItem, "europäischerPutToolStripMenuItem");
            this.europäischerPutToolStripMenuItem.Click += new System.EventHandler(this.europäischerPutToolStripMenuItem_Click_1);
            // 
            // europäischerPutShortToolStripMenuItem
            // 
            this.europäischerPutShortToolStripMenuItem.Name = "europäischerPutShortToolStripMenuItem";
            resources.ApplyResources(this.europäischerPutShortToolStripMenuItem, "europäischerPutShortToolStripMenuItem");
            this.europäischerPutShortToolStripMenuItem.Click += new System.EventHandler(this.europäischerPutShortToolStripMenuItem_Click_1);
            // 
            // americanPutLongToolStripMenuItem
            // 
            this.americanPutLongToolStripMenuItem.Name = "americanPutLongToolStripMenuItem";
            resources.ApplyResources(this.americanPutLongToolStripMenuItem, "americanPutLongToolStripMenuItem");
            this.americanPutLongToolStripMenuItem.Click += new System.EventHandler(this.americanPutLongToolStripMenuItem_Click);
            // 
            // americanPutShortToolStripMenuItem
            // 
            this.americanPutShortToolStripMenuItem.Name = "americanPutShortToolStripMenuItem";
            resources.ApplyResources(this.americanPutShortToolStripMenuItem, "americanPutShortToolStripMenuItem");
            this.americanPutShortToolStripMenuItem.Click += new System.EventHandler(this.americanPutShortToolStripMenuItem_Click);
            // 
            // futureToolStripMenuItem
            // 
            this.futureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.futureLongToolStripMenuItem,
            this.futureShortToolStripMenuItem});
            this.futureToolStripMenuItem.Name = "futureToolStripMenuItem";
            resources.ApplyResources(this.futureToolStripMenuItem, "futureToolStripMenuItem");
            // 
            // futureLongToolStripMenuItem
            // 
            this.futureLongToolStripMenuItem.Name = "futureLongToolStripMenuItem";
            resources.ApplyResources(this.futureLongToolStripMenuItem, "futureLongToolStripMenuItem");
            this.futureLongToolStripMenuItem.Click += new System.EventHandler(this.futureLongToolStripMenuItem_Click);
            // 
            // futureShortToolStripMenuItem
            // 
            this.futureShortToolStripMenuItem.Name = "futureShortToolStripMenuItem";
            resources.ApplyResources(this.futureShortToolStripMenuItem, "futureShortToolStripMenuItem");
            this.futureShortToolStripMenuItem.Click += new System.EventHandler(this.futureShortToolStripMenuItem_Click);
            // 
            // exoticOptionsToolStripMenuItem
            // 
            this.exoticOptionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assetorNothingCallToolStripMenuItem,
            this.assetOrNothingPutToolStripMenuItem,
            this.cashorNothingCallToolStripMenuItem,
            this.cashorNothingPutToolStripMenuItem,
            this.logOptionToolStripMenuItem,
            this.logSContractToolStripMenuItem,
            this.powerContractToolStripMenuItem,
            this.standardPowerOptionCallToolStripMenuItem,
            this.standardPowerPutToolStripMenuItem});
            this.exoticOptionsToolStripMenuItem.Name = "exoticOptionsToolStripMenuItem";
            resources.ApplyResources(this.exoticOptionsToolStripMenuItem, "exoticOptionsToolStripMenuItem");
            // 
            // assetorNothingCallToolStripMenuItem
            // 
            this.assetorNothingCallToolStripMenuItem.Name = "assetorNothingCallToolStripMenuItem";
            resources.ApplyResources(this.assetorNothingCallToolStripMenuItem, "assetorNothingCallToolStripMenuItem");
            this.assetorNothingCallToolStripMenuItem.Click += new System.EventHandler(this.assetorNothingCallToolStripMenuItem_Click);
            // 
            // assetOrNothingPutToolStripMenuItem
            // 
            this.assetOrNothingPutToolStripMenuItem.Name = "assetOrNothingPutToolStripMenuItem";
            resources.ApplyResources(this.assetOrNothingPutToolStripMenuItem, "assetOrNothingPutToolStripMenuItem");
            this.assetOrNothingPutToolStripMenuItem.Click += new System.EventHandler(this.assetOrNothingPutToolStripMenuItem_Click);
            // 
            // cashorNothingCallToolStripMenuItem
            // 
            this.cashorNothingCallToolStripMenuItem.Name = "cashorNothingCallToolStripMenuItem";
            resources.ApplyResources(this.cashorNothingCallToolStripMenuItem, "cashorNothingCallToolStripMenuItem");
            this.cashorNothingCallToolStripMenuItem.Click += new System.EventHandler(this.cashorNothingCallToolStripMenuItem_Click);
            // 
            // cashorNothingPutToolStripMenuItem
            // 
            this.cashorNothingPutToolStripMenuItem.Name = "cashorNothingPutToolStripMenuItem";
            resources.ApplyResources(this.cashorNothingPutToolStripMenuItem, "cashorNothingPutToolStripMenuItem");
            this.cashorNothingPutToolStripMenuItem.Click += new System.EventHandler(this.cashorNothingPutToolStripMenuItem_Click);
            // 
            // logOptionToolStripMenuItem
            // 
            this.logOptionToolStripMenuItem.Name = "logOptionToolStripMenuItem";
            resources.ApplyResources(this.logOptionToolStripMenuItem, "logOptionToolStripMenuItem");
            this.logOptionToolStripMenuItem.Click += new System.EventHandler(this.logOptionToolStripMenuItem_Click);
            // 
            // logSContractToolStripMenuItem
            // 
            this.logSContractToolStripMenuItem.Name = "logSContractToolStripMenuItem";
            resources.ApplyResources(this.logSContractToolStripMenuItem, "logSContractToolStripMenuItem");
            this.logSContractToolStripMenuItem.Click += new System.EventHandler(this.logSContractToolStripMenuItem_Click);
            // 
            // powerContractToolStripMenuItem
            // 
            this.powerContractToolStripMenuItem.Name = "powerContractToolStripMenuItem";
            resources.ApplyResources(this.powerContractToolStripMenuItem, "powerContractToolStripMenuItem");
            this.powerContractToolStripMenuItem.Click += new System.EventHandler(this.powerContractToolStripMenuItem_Click);
            // 
            // standardPowerOptionCallToolStripMenuItem
            // 
            this.standardPowerOptionCallToolStripMenuItem.Name = "standardPowerOptionCallToolStripMenuItem";
            resources.ApplyResources(this.standardPowerOptionCallToolStripMenuItem, "standardPowerOptionCallToolStripMenuItem");
            this.standardPowerOptionCallToolStripMenuItem.Click += new System.EventHandler(this.standardPowerOptionCallToolStripMenuItem_Click);
            // 
            // standardPowerPutToolStripMenuItem
            // 
            this.standardPowerPutToolStripMenuItem.Name = "standardPowerPutToolStripMenuItem";
            resources.ApplyResources(this.standardPowerPutToolStripMenuItem, "standardPowerPutToolStripMenuItem");
            this.standardPowerPutToolStripMenuItem.Click += new System.EventHandler(this.standardPowerPutToolStripMenuItem_Click);
            // 
            // synthetischeBasisinstrumenteToolStripMenuItem
            // 
            this.synthetischeBasisinstrumenteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktieToolStripMenuItem1,
            this.futuresToolStripMenuItem});
            this.synthetischeBasisinstrumenteToolStripMenuItem.Name = "synthetischeBasisinstrumenteToolStripMenuItem";
            resources.ApplyResources(this.synthetischeBasisinstrumenteToolStripMenuItem, "synthetischeBasisinstrumenteToolStripMenuItem");
            // 
            // aktieToolStripMenuItem1
            // 
            this.aktieToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aktieLongToolStripMenuItem,
            this.aktieShortToolStripMenuItem1});
            this.aktieToolStripMenuItem1.Name = "aktieToolStripMenuItem1";
            resources.ApplyResources(this.aktieToolStripMenuItem1, "aktieToolStripMenuItem1");
            // 
            // aktieLongToolStripMenuItem
            // 
            this.aktieLongToolStripMenuItem.Name = "aktieLongToolStripMenuItem";
            resources.ApplyResources(this.aktieLongToolStripMenuItem, "aktieLongToolStripMenuItem");
            this.aktieLongToolStripMenuItem.Click += new System.EventHandler(this.aktieLongToolStripMenuItem_Click);
            // 
            // aktieShortToolStripMenuItem1
            // 
            this.aktieShortToolStripMenuItem1.Name = "aktieShortToolStripMenuItem1";
            resources.ApplyResources(this.aktieShortToolStripMenuItem1, "aktieShortToolStripMenuItem1");
            this.aktieShortToolStripMenuItem1.Click += new System.EventHandler(this.aktieShortToolStripMenuItem1_Click);
            // 
            // futuresToolStripMenuItem
            // 
            this.futuresToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.futuresLongToolStripMenuItem,
            this.futuresShortToolStripMenuItem});
            this.futuresToolStripMenuItem.Name = "futuresToolStripMenuItem";
            resources.ApplyResources(this.futuresToolStripMenuItem, "futuresToolStripMenuItem");
            // 
            // futuresLongToolStripMenuItem
            // 
            this.futuresLongToolStripMenuItem.Name = "futuresLongToolStripMenuItem";
            resources.ApplyResources(this.futuresLongToolStripMenuItem, "futuresLongToolStripMenuItem");
            this.futuresLongToolStripMenuItem.Click += new System.EventHandler(this.futuresLongToolStripMenuItem_Click);
            // 
            // futuresShortToolStripMenuItem
            // 
            this.futuresShortToolStripMenuItem.Name = "futuresShortToolStripMenuItem";
            resources.ApplyResources(this.futuresShortToolStripMenuItem, "futuresShortToolStripMenuItem");
            this.futuresShortToolStripMenuItem.Click += new System.EventHandler(this.futuresShortToolStripMenuItem_Click);
            // 
            // optionsstrategienToolStripMenuItem
            // 
            this.optionsstrategienToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einfacheStrategienToolStripMenuItem,
            this.spreadsToolStripMenuItem,
            this.stranglesToolStripMenuItem});
            this.optionsstrategienToolStripMenuItem.Name = "optionsstrategienToolStripMenuItem";
            resources.ApplyResources(this.optionsstrategienToolStripMenuItem, "optionsstrategienToolStripMenuItem");
            // 
            // einfacheStrategienToolStripMenuItem
            // 
            this.einfacheStrategienToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gewinnHebelnToolStripMenuItem,
            this.aktienanleiheToolStripMenuItem,
            this.coveredCallWritingToolStripMenuItem,
            this.statischePortfolioInsuranceToolStripMenuItem,
            this.gedeckterLeerverkaufVonAktienToolStripMenuItem});
            this.einfacheStrategienToolStripMenuItem.Name = "einfacheStrategienToolStripMenuItem";
            resources.ApplyResources(this.einfacheStrategienToolStripMenuItem, "einfacheStrategienToolStripMenuItem");
            // 
            // gewinnHebelnToolStripMenuItem
            // 
            this.gewinnHebelnToolStripMenuItem.Name = "gewinnHebelnToolStripMenuItem";
            resources.ApplyResources(this.gewinnHebelnToolStripMenuItem, "gewinnHebelnToolStripMenuItem");
            this.gewinnHebelnToolStripMenuItem.Click += new System.EventHandler(this.gewinnHebelnToolStripMenuItem_Click);
            // 
            // aktienanleiheToolStripMenuItem
            // 
            this.aktienanleiheToolStripMenuItem.Name = "aktienanleiheToolStripMenuItem";
            resources.ApplyResources(this.aktienanleiheToolStripMenuItem, "aktienanleiheToolStripMenuItem");
            this.aktienanleiheToolStripMenuItem.Click += new System.EventHandler(this.aktienanleiheToolStripMenuItem_Click);
            // 
            // coveredCallWritingToolStripMenuItem
            // 
            this.coveredCallWritingToolStripMenuItem.Name = "coveredCallWritingToolStripMenuItem";
            resources.ApplyResources(this.coveredCallWritingToolStripMenuItem, "coveredCallWritingToolStripMenuItem");
            this.coveredCallWritingToolStripMenuItem.Click += new System.EventHandler(this.coveredCallWritingToolStripMenuItem_Click);
            // 
            // statischePortfolioInsuranceToolStripMenuItem
            // 
            this.statischePortfolioInsuranceToolStripMenuItem.Name = "statischePortfolioInsuranceToolStripMenuItem";
            resources.ApplyResources(this.statischePortfolioInsuranceToolStripMenuItem, "statischePortfolioInsuranceToolStripMenuItem");
            this.statischePortfolioInsuranceToolStripMenuItem.Click += new System.EventHandler(this.statischePortfolioInsuranceToolStripMenuItem_Click);
            // 
            // gedeckterLeerverkaufVonAktienToolStripMenuItem
            // 
            this.gedeckterLeerverkaufVonAktienToolStripMenuItem.Name = "gedeckterLeerverkaufVonAktienToolStripMenuItem";
            resources.ApplyResources(this.gedeckterLeerverkaufVonAktienToolStripMenuItem, "gedeckterLeerverkaufVonAktienToolStripMenuItem");
            this.gedeckterLeerverkaufVonAktienToolStripMenuItem.Click += new System.EventHandler(this.gedeckterLeerverkaufVonAktienToolStripMenuItem_Click);
            // 
            // spreadsToolStripMenuItem
            // 
            this.spreadsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bullSpreadToolStripMenuItem,
            this.bToolStripMenuItem,
            this.bearSpreadToolStripMenuItem,
            this.bearSpreadMitPutsToolStripMenuItem,
            this.butterflySpreadsToolStripMenuItem,
            this.butterflySpreadMitPutsToolStripMenuItem,
            this.condorMitCallsToolStripMenuItem,
            this.condorMitPutsToolStripMenuItem,
            this.callRatioSpreadToolStripMenuItem,
            this.putRatioSpreadToolStripMenuItem,
            this.ratioSpreadMitPutsToolStripMenuItem,
            this.ratioSpreadMitCallsToolStripMenuItem});
            this.spreadsToolStripMenuItem.Name = "spreadsToolStripMenuItem";
            resources.ApplyResources(this.spreadsToolStripMenuItem, "spreadsToolStripMenuItem");
            // 
            // bullSpreadToolStripMenuItem
            // 
            this.bullSpreadToolStripMenuItem.Name = "bullSpreadToolStripMenuItem";
            resources.ApplyResources(this.bullSpreadToolStripMenuItem, "bullSpreadToolStripMenuItem");
            this.bullSpreadToolStripMenuItem.Click += new System.EventHandler(this.bullSpreadToolStripMenuItem_Click);
            // 
            // bToolStripMenuItem
            // 
            this.bToolStripMenuItem.Name = "bToolStripMenuItem";
            resources.ApplyResources(this.bToolStripMenuItem, "bToolStripMenuItem");
            this.bToolStripMenuItem.Click += new System.EventHandler(this.bToolStripMenuItem_Click);
            // 
            // bearSpreadToolStripMenuItem
            // 
            this.bearSpreadToolStripMenuItem.Name = "bearSpreadToolStripMenuItem";
            resources.ApplyResources(this.bearSpreadToolStripMenuItem, "bearSpreadToolStripMenuItem");
            this.bearSpreadToolStripMenuItem.Click += new System.EventHandler(this.bearSpreadToolStripMenuItem_Click);
            // 
            // bearSpreadMitPutsToolStripMenuItem
            // 
            this.bearSpreadMitPutsToolStripMenuItem.Name = "bearSpreadMitPutsToolStripMenuItem";
            resources.ApplyResources(this.bearSpreadMitPutsToolStripMenuItem, "bearSpreadMitPutsToolStripMenuItem");
            this.bearSpreadMitPutsToolStripMenuItem.Click += new System.EventHandler(this.bearSpreadMitPutsToolStripMenuItem_Click);
            // 
            // butterflySpreadsToolStripMenuItem
            // 
            this.butterflySpreadsToolStripMenuItem.Name = "butterflySpreadsToolStripMenuItem";
            resources.ApplyResources(this.butterflySpreadsToolStripMenuItem, "butterflySpreadsToolStripMenuItem");
            this.butterflySpreadsToolStripMenuItem.Click += new System.EventHandler(this.butterflySpreadsToolStripMenuItem_Click);
            // 
            // butterflySpreadMitPutsToolStripMenuItem
            // 
            this.butterflySpreadMitPutsToolStripMenuItem.Name = "butterflySpreadMitPutsToolStripMenuItem";
            resources.ApplyResources(this.butterflySpreadMitPutsToolStripMenuItem, "butterflySpreadMitPutsToolStripMenuItem");
            this.butterflySpreadMitPutsToolStripMenuItem.Click += new System.EventHandler(this.butterflySpreadMitPutsToolStripMenuItem_Click);
            // 
            // condorMitCallsToolStripMenuItem
            // 
            this.condorMitCallsToolStripMenuItem.Name = "condorMitCallsToolStripMenuItem";
            resources.ApplyResources(this.condorMitCallsToolStripMenuItem, "condorMitCallsToolStripMenuItem");
            this.condorMitCallsToolStripMenuItem.Click += new System.EventHandler(this.condorMitCallsToolStripMenuItem_Click);
            // 
            // condorMitPutsToolStripMenuItem
            // 
            this.condorMitPutsToolStripMenuItem.Name = "condorMitPutsToolStripMenuItem";
            resources.ApplyResources(this.condorMitPutsToolStripMenuItem, "condorMitPutsToolStripMenuItem");
            this.condorMitPutsToolStripMenuItem.Click += new System.EventHandler(this.condorMitPutsToolStripMenuItem_Click);
            // 
            // callRatioSpreadToolStripMenuItem
            // 
            this.callRatioSpreadToolStripMenuItem.Name = "callRatioSpreadToolStripMenuItem";
            resources.ApplyResources(this.callRatioSpreadToolStripMenuItem, "callRatioSpreadToolStripMenuItem");
            this.callRatioSpreadToolStripMenuItem.Click += new System.EventHandler(this.callRatioSpreadToolStripMenuItem_Click);
            // 
            // putRatioSpreadToolStripMenuItem
            // 
            this.putRatioSpreadToolStripMenuItem.Name = "putRatioSpreadToolStripMenuItem";
            resources.ApplyResources(this.putRatioSpreadToolStripMenuItem, "putRatioSpreadToolStripMenuItem");
            this.putRatioSpreadToolStripMenuItem.Click += new System.EventHandler(this.putRatioSpreadToolStripMenuItem_Click);
            // 
            // ratioSpreadMitPutsToolStripMenuItem
            // 
            this.ratioSpreadMitPutsToolStripMenuItem.Name = "ratioSpreadMitPutsToolStripMenuItem";
            resources.ApplyResources(this.ratioSpreadMitPutsToolStripMenuItem, "ratioSpreadMitPutsToolStripMenuItem");
            this.ratioSpreadMitPutsToolStripMenuItem.Click += new System.EventHandler(this.ratioSpreadMitPutsToolStripMenuItem_Click);
            // 
            // ratioSpreadMitCallsToolStripMenuItem
            // 
            this.ratioSpreadMitCallsToolStripMenuItem.Name = "ratioSpreadMitCallsToolStripMenuItem";
            resources.ApplyResources(this.ratioSpreadMitCallsToolStripMenuItem, "ratioSpreadMitCallsToolStripMenuItem");
            this.ratioSpreadMitCallsToolStripMenuItem.Click += new System.EventHandler(this.ratioSpreadMitCallsToolStripMenuItem_Click);
            // 
            // stranglesToolStripMenuItem
            // 
            this.stranglesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.straddleToolStripMenuItem,
            this.strangleToolStripMenuItem,
            this.stripsToolStripMenuItem,
            this.strapToolStripMenuItem});
            this.stranglesToolStripMenuItem.Name = "stranglesToolStripMenuItem";
            resources.ApplyResources(this.stranglesToolStripMenuItem, "stranglesToolStripMenuItem");
            // 
            // straddleToolStripMenuItem
            // 
            this.straddleToolStripMenuItem.Name = "straddleToolStripMenuItem";
            resources.ApplyResources(this.straddleToolStripMenuItem, "straddleToolStripMenuItem");
            this.straddleToolStripMenuItem.Click += new System.EventHandler(this.straddleToolStripMenuItem_Click);
            // 
            // strangleToolStripMenuItem
            // 
            this.strangleToolStripMenuItem.Name = "strangleToolStripMenuItem";
            resources.ApplyResources(this.strangleToolStripMenuItem, "strangleToolStripMenuItem");
            this.strangleToolStripMenuItem.Click += new System.EventHandler(this.strangleToolStripMenuItem_Click);
            // 
            // stripsToolStripMenuItem
            // 
            this.stripsToolStripMenuItem.Name = "stripsToolStripMenuItem";
            resources.ApplyResources(this.stripsToolStripMenuItem, "stripsToolStripMenuItem");
            this.stripsToolStripMenuItem.Click += new System.EventHandler(this.stripsToolStripMenuItem_Click);
            // 
            // strapToolStripMenuItem
            // 
            this.strapToolStripMenuItem.Name = "strapToolStripMenuItem";
            resources.ApplyResources(this.strapToolStripMenuItem, "strapToolStripMenuItem");
            this.strapToolStripMenuItem.Click += new System.EventHandler(this.strapToolStripMenuItem_Click);
            // 
            // zertifikateToolStripMenuItem
            // 
            this.zertifikateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.garantierzertifikateToolStripMenuItem,
            this.discountZertifikateToolStripMenuItem,
            this.airbagZertifikateToolStripMenuItem,
            this.aktienanleiheToolStripMenuItem1,
            this.sprintZertifikateToolStripMenuItem,
            this.outperformanceZertifikateToolStripMenuItem});
            this.zertifikateToolStripMenuItem.Name = "zertifikateToolStripMenuItem";
            resources.ApplyResources(this.zertifikateToolStripMenuItem, "zertifikateToolStripMenuItem");
            // 
            // garantierzertifikateToolStripMenuItem
            // 
            this.garantierzertifikateToolStripMenuItem.Name = "garantierzertifikateToolStripMenuItem";
            resources.ApplyResources(this.garantierzertifikateToolStripMenuItem, "garantierzertifikateToolStripMenuItem");
            this.garantierzertifikateToolStripMenuItem.Click += new System.EventHandler(this.garantierzertifikateToolStripMenuItem_Click);
            // 
            // discountZertifikateToolStripMenuItem
            // 
            this.discountZertifikateToolStripMenuItem.Name = "discountZertifikateToolStripMenuItem";
            resources.ApplyResources(this.discountZertifikateToolStripMenuItem, "discountZertifikateToolStripMenuItem");
            this.discountZertifikateToolStripMenuItem.Click += new System.EventHandler(this.discountZertifikateToolStripMenuItem_Click);
            // 
            // airbagZertifikateToolStripMenuItem
            // 
            this.airbagZertifikateToolStripMenuItem.Name = "airbagZertifikateToolStripMenuItem";
            resources.ApplyResources(this.airbagZertifikateToolStripMenuItem, "airbagZertifikateToolStripMenuItem");
            this.airbagZertifikateToolStripMenuItem.Click += new System.EventHandler(this.airbagZertifikateToolStripMenuItem_Click);
            // 
            // aktienanleiheToolStripMenuItem1
            // 
            this.aktienanleiheToolStripMenuItem1.Name = "aktienanleiheToolStripMenuItem1";
            resources.ApplyResources(this.aktienanleiheToolStripMenuItem1, "aktienanleiheToolStripMenuItem1");
            this.aktienanleiheToolStripMenuItem1.Click += new System.EventHandler(this.aktienanleiheToolStripMenuItem1_Click);
            // 
            // sprintZertifikateToolStripMenuItem
            // 
            this.sprintZertifikateToolStripMenuItem.Name = "sprintZertifikateToolStripMenuItem";
            resources.ApplyResources(this.sprintZertifikateToolStripMenuItem, "sprintZertifikateToolStripMenuItem");
            this.sprintZertifikateToolStripMenuItem.Click += new System.EventHandler(this.sprintZertifikateToolStripMenuItem_Click);
            // 
            // outperformanceZertifikateToolStripMenuItem
            // 
            this.outperformanceZertifikateToolStripMenuItem.Name = "outperformanceZertifikateToolStripMenuItem";
            resources.ApplyResources(this.outperformanceZertifikateToolStripMenuItem, "outperformanceZertifikateToolStripMenuItem");
            this.outperformanceZertifikateToolStripMenuItem.Click += new System.EventHandler(this.outperformanceZertifikateToolStripMenuItem_Click);
            // 
            // datenToolStripMenuItem
            // 
            this.datenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zwischenwerteAnzeigenToolStripMenuItem});
            this.datenToolStripMenuItem.Name = "datenToolStripMenuItem";
            resources.ApplyResources(this.datenToolStripMenuItem, "datenToolStripMenuItem");
            // 
            // zwischenwerteAnzeigenToolStripMenuItem
            // 
            this.zwischenwerteAnzeigenToolStripMenuItem.Name = "zwischenwerteAnzeigenToolStripMenuItem";
            resources.ApplyResources(this.zwischenwerteAnzeigenToolStripMenuItem, "zwischenwerteAnzeigenToolStripMenuItem");
            this.zwischenwerteAnzeigenToolStripMenuItem.Click += new System.EventHandler(this.zwischenwerteAnzeigenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.buyALicenseToolStripMenuItem,
            this.registrierenToolStripMenuItem,
            this.lizenzbedingungenToolStripMenuItem,
            this.überDieseSoftwareToolStripMenuItem,
            this.hilfeToolStripMenuItem,
            this.pelvozoImInternetToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // buyALicenseToolStripMenuItem
            // 
            this.buyALicenseToolStripMenuItem.Name = "buyALicenseToolStripMenuItem";
            resources.ApplyResources(this.buyALicenseToolStripMenuItem, "buyALicenseToolStripMenuItem");
            this.buyALicenseToolStripMenuItem.Click += new System.EventHandler(this.buyALicenseToolStripMenuItem_Click);
            // 
            // registrierenToolStripMenuItem
            // 
            this.registrierenToolStripMenuItem.Name = "registrierenToolStripMenuItem";
            resources.ApplyResources(this.registrierenToolStripMenuItem, "registrierenToolStripMenuItem");
            this.registrierenToolStripMenuItem.Click += new System.EventHandler(this.registrierenToolStripMenuItem_Click);
            // 
            // lizenzbedingungenToolStripMenuItem
            // 
            this.lizenzbedingungenToolStripMenuItem.Name = "lizenzbedingungenToolStripMenuItem";
            resources.ApplyResources(this.lizenzbedingungenToolStripMenuItem, "lizenzbedingungenToolStripMenuItem");
            this.lizenzbedingungenToolStripMenuItem.Click += new System.EventHandler(this.lizenzbedingungenToolStripMenuItem_Click);
            // 
            // überDieseSoftwareToolStripMenuItem
            // 
            this.überDieseSoftwareToolStripMenuItem.Name = "überDieseSoftwareToolStripMenuItem";
            resources.ApplyResources(this.überDieseSoftwareToolStripMenuItem, "überDieseSoftwareToolStripMenuItem");
            this.überDieseSoftwareToolStripMenuItem.Click += new System.EventHandler(this.überDieseSoftwareToolStripMenuItem_Click);
            // 
            // hilfeToolStripMenuItem
            // 
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            resources.ApplyResources(this.hilfeToolStripMenuItem, "hilfeToolStripMenuItem");
            this.hilfeToolStripMenuItem.Click += new System.EventHandler(this.hilfeToolStripMenuItem_Click);
            // 
            // pelvozoImInternetToolStripMenuItem
            // 
            this.pelvozoImInternetToolStripMenuItem.Name = "pelvozoImInternetToolStripMenuItem";
            resources.ApplyResources(this.pelvozoImInternetToolStripMenuItem, "pelvozoImInternetToolStripMenuItem");
            this.pelvozoImInternetToolStripMenuItem.Click += new System.EventHandler(this.pelvozoImInternetToolStripMenuItem_Click);
            // 
            // cbPrice
            // 
            resources.ApplyResources(this.cbPrice, "cbPrice");
            this.cbPrice.BackColor = System.Drawing.Color.Khaki;
            this.cbPrice.Checked = true;
            this.cbPrice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbPrice.Name = "cbPrice";
            this.cbPrice.UseVisualStyleBackColor = false;
            // 
            // cbDetails
            // 
            resources.ApplyResources(this.cbDetails, "cbDetails");
            this.cbDetails.BackColor = System.Drawing.Color.Khaki;
            this.cbDetails.Name = "cbDetails";
            this.cbDetails.UseVisualStyleBackColor = false;
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // RisikoloserZins
            // 
            resources.ApplyResources(this.RisikoloserZins, "RisikoloserZins");
            this.RisikoloserZins.Name = "RisikoloserZins";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Khaki;
            this.label1.Name = "label1";
            // 
            // Jahre
            // 
            resources.ApplyResources(this.Jahre, "Jahre");
            this.Jahre.Name = "Jahre";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Khaki;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Khaki;
            this.label3.Name = "label3";
            // 
            // Vola
            // 
            resources.ApplyResources(this.Vola, "Vola");
            this.Vola.Name = "Vola";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Khaki;
            this.label4.Name = "label4";
            // 
            // Rendite
            // 
            resources.ApplyResources(this.Rendite, "Rendite");
            this.Rendite.Name = "Rendite";
            // 
            // Stückzahl
            // 
            resources.ApplyResources(this.Stückzahl, "Stückzahl");
            this.Stückzahl.Name = "Stückzahl";
            // 
            // lblStückzahl
            // 
            resources.ApplyResources(this.lblStückzahl, "lblStückzahl");
            this.lblStückzahl.BackColor = System.Drawing.Color.Khaki;
            this.lblStückzahl.Name = "lblStückzahl";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Khaki;
            this.label6.Name = "label6";
            // 
            // button3
            // 
            this.button3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Basispreis
            // 
            resources.ApplyResources(this.Basispreis, "Basispreis");
            this.Basispreis.Name = "Basispreis";
            // 
            // lblBasispreis
            // 
            resources.ApplyResources(this.lblBasispreis, "lblBasispreis");
            this.lblBasispreis.BackColor = System.Drawing.Color.Khaki;
            this.lblBasispreis.Name = "lblBasispreis";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Khaki;
            this.label5.Name = "label5";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Khaki;
            this.label7.Name = "label7";
            // 
            // SpotPrice
            // 
            resources.ApplyResources(this.SpotPrice, "SpotPrice");
            this.SpotPrice.Name = "SpotPrice";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Khaki;
            this.label8.Name = "label8";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Khaki;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // Strukturname
            // 
            resources.ApplyResources(this.Strukturname, "Strukturname");
            this.Strukturname.Name = "Strukturname";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Khaki;
            this.label10.Name = "label10";
            // 
            // AVon
            // 
            resources.ApplyResources(this.AVon, "AVon");
            this.AVon.Name = "AVon";
            // 
            // ABis
            // 
            resources.ApplyResources(this.ABis, "ABis");
            this.ABis.Name = "ABis";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Khaki;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Khaki;
            this.label12.Name = "label12";
            // 
            // button5
            // 
            this.button5.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton3,
            this.toolStripButton2,
            this.toolStripButton1,
            this.toolStripButton4});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = global::DerivateRechner.Properties.Resources._active__Exit;
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = global::DerivateRechner.Properties.Resources.open;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::DerivateRechner.Properties.Resources.save;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::DerivateRechner.Properties.Resources.delete;
            this.toolStripButton4.Name = "toolStripButton4";
            resources.ApplyResources(this.toolStripButton4, "toolStripButton4");
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Khaki;
            this.label13.Name = "label13";
            // 
            // Curr1
            // 
            resources.ApplyResources(this.Curr1, "Curr1");
            this.Curr1.BackColor = System.Drawing.Color.Khaki;
            this.Curr1.Name = "Curr1";
            // 
            // Curr2
            // 
            resources.ApplyResources(this.Curr2, "Curr2");
            this.Curr2.BackColor = System.Drawing.Color.Khaki;
            this.Curr2.Name = "Curr2";
            // 
            // Curr3
            // 
            resources.ApplyResources(this.Curr3, "Curr3");
            this.Curr3.BackColor = System.Drawing.Color.Khaki;
            this.Curr3.Name = "Curr3";
            // 
            // cbGreeks
            // 
            resources.ApplyResources(this.cbGreeks, "cbGreeks");
            this.cbGreeks.BackColor = System.Drawing.Color.Khaki;
            this.cbGreeks.Checked = true;
            this.cbGreeks.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbGreeks.Name = "cbGreeks";
            this.cbGreeks.UseVisualStyleBackColor = false;
            // 
            // cbNV
            // 
            resources.ApplyResources(this.cbNV, "cbNV");
            this.cbNV.BackColor = System.Drawing.Color.Khaki;
            this.cbNV.Checked = true;
            this.cbNV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbNV.Name = "cbNV";
            this.cbNV.UseVisualStyleBackColor = false;
            // 
            // TypUnderlying
            // 
            this.TypUnderlying.FormattingEnabled = true;
            resources.ApplyResources(this.TypUnderlying, "TypUnderlying");
            this.TypUnderlying.Name = "TypUnderlying";
            this.TypUnderlying.SelectedIndexChanged += new System.EventHandler(this.TypUnderlying_SelectedIndexChanged);
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.Khaki;
            this.label14.Name = "label14";
            // 
            // NameUnderlying
            // 
            resources.ApplyResources(this.NameUnderlying, "NameUnderlying");
            this.NameUnderlying.Name = "NameUnderlying";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.Khaki;
            this.label15.Name = "label15";
            // 
            // Curr4
            // 
            resources.ApplyResources(this.Curr4, "Curr4");
            this.Curr4.BackColor = System.Drawing.Color.Khaki;
            this.Curr4.Name = "Curr4";
            // 
            // lblCash
            // 
            resources.ApplyResources(this.lblCash, "lblCash");
            this.lblCash.BackColor = System.Drawing.Color.Khaki;
            this.lblCash.Name = "lblCash";
            // 
            // Cash
            // 
            resources.ApplyResources(this.Cash, "Cash");
            this.Cash.Name = "Cash";
            // 
            // Finanzinstrumente
            // 
            this.Finanzinstrumente.FormattingEnabled = true;
            resources.ApplyResources(this.Finanzinstrumente, "Finanzinstrumente");
            this.Finanzinstrumente.Name = "Finanzinstrumente";
            this.Finanzinstrumente.SelectedIndexChanged += new System.EventHandler(this.Finanzinstrumente_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // Dividende
            // 
            resources.ApplyResources(this.Dividende, "Dividende");
            this.Dividende.Name = "Dividende";
            // 
            // DivProz
            // 
            resources.ApplyResources(this.DivProz, "DivProz");
            this.DivProz.BackColor = System.Drawing.Color.Khaki;
            this.DivProz.Name = "DivProz";
            // 
            // DivLbl
            // 
            resources.ApplyResources(this.DivLbl, "DivLbl");
            this.DivLbl.BackColor = System.Drawing.Color.Khaki;
            this.DivLbl.Name = "DivLbl";
            // 
            // MainWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.Controls.Add(this.DivLbl);
            this.Controls.Add(this.DivProz);
            this.Controls.Add(this.Dividende);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.Finanzinstrumente);
            this.Controls.Add(this.Curr4);
            this.Controls.Add(this.lblCash);
            this.Controls.Add(this.Cash);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.NameUnderlying);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.TypUnderlying);
            this.Controls.Add(this.cbNV);
            this.Controls.Add(this.cbGreeks);
            this.Controls.Add(this.Curr3);
            this.Controls.Add(this.Curr2);
            this.Controls.Add(this.Curr1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.ABis);
            this.Controls.Add(this.AVon);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.Strukturname);
            this.Controls.Add(this.SpotPrice);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblBasispreis);
            this.Controls.Add(this.Basispreis);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblStückzahl);
            this.Controls.Add(this.Stückzahl);
            this.Controls.Add(this.Rendite);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Vola);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Jahre);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RisikoloserZins);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.cbDetails);
            this.Controls.Add(this.cbPrice);
            this.Controls.Add(this.MyData);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label13);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.MainWindow_Shown);
            this.Load += new System.EventHandler(this.MainWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MyData)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Builds the form from the designer texts, primes the calculator from them, applies the
        /// licence restrictions, fills both lists and finally writes the calculator's values back
        /// into the fields.
        /// </summary>
        public MainWindow(PelvoZo.Licence.Licence liz)
        {
            //
            // Erforderlich für die Windows Form-Designerunterstützung
            //
            InitializeComponent();

            // The calculator must exist before the field values below are read into it.
            _DevRech = new DerivateRechnerBasis();

            // At this point the text boxes hold their designer default texts, so these conversions
            // depend on those defaults parsing under the current culture; a default that does not
            // parse throws out of the constructor.
            _DevRech.SpotPrice = Convert.ToDouble(this.SpotPrice.Text);
            _DevRech.Laufzeit = Convert.ToDouble(this.Jahre.Text);
            // Percent inputs are stored as fractions: a field reading 5 gives 0.05.
            _DevRech.RisikoloserZins = Convert.ToDouble(this.RisikoloserZins.Text) / 100;
            _DevRech.Rendite = Convert.ToDouble(this.Rendite.Text) / 100;
            _DevRech.Risiko = Convert.ToDouble(this.Vola.Text) / 100;
            _DevRech.DataPointText = _RM.GetString("DataPointText");
            // First calculation on the default inputs, before any position has been added.
            _DevRech.Calculate();
            this.MyData.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.LightSkyBlue;

            _Licence = liz; // Lizenzdaten behalten

            // Runs after _Licence is assigned, because it calls the licence object for each gated
            // control.
            this.FullVersionCheck();// Prüfen ob Vollversion

            // Items must exist before UpdateDaten sets SelectedIndex to 0 or 1, which would
            // otherwise be out of range.
            TypUnderlying.Items.Add(_RM.GetString("Aktie"));
            TypUnderlying.Items.Add(_RM.GetString("Aktienindex"));

            // Entries at indexes 0 to 4 (share, European call and put, zero bond, future) can be
            // added without a licence in button3_Click; index 5 onward needs Licenced.
            Finanzinstrumente.Items.Add(_RM.GetString("Aktie"));
            Finanzinstrumente.Items.Add(_RM.GetString("CallE"));
            Finanzinstrumente.Items.Add(_RM.GetString("PutE"));
            Finanzinstrumente.Items.Add(_RM.GetString("Zerobond"));
            Finanzinstrumente.Items.Add(_RM.GetString("Future"));
            Finanzinstrumente.Items.Add(_RM.GetString("CallA"));
            Finanzinstrumente.Items.Add(_RM.GetString("PutA"));
            Finanzinstrumente.Items.Add(_RM.GetString("AssetOrNothingCall"));
            Finanzinstrumente.Items.Add(_RM.GetString("AssetOrNothingPut"));
            Finanzinstrumente.Items.Add(_RM.GetString("CashOrNothingCall"));
            Finanzinstrumente.Items.Add(_RM.GetString("CashOrNothingPut"));
            Finanzinstrumente.Items.Add(_RM.GetString("LogOption"));
            Finanzinstrumente.Items.Add(_RM.GetString("LogSOption"));
            Finanzinstrumente.Items.Add(_RM.GetString("PowerContract"));
            Finanzinstrumente.Items.Add(_RM.GetString("StandardPowerCall"));
            Finanzinstrumente.Items.Add(_RM.GetString("StandardPowerPut"));

            Curr1.Text = Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol;
            Curr2.Text = Curr1.Text;
            Curr3.Text = Curr1.Text;
            Curr4.Text = Curr1.Text;
            // Curr2 and Curr4 start hidden because no instrument is selected yet; a selection
            // shows them as needed.
            Curr2.Visible = false;
            Curr4.Visible = false;

            //Prüfung ob Auflösung den Anforderungen entspricht
            if (!PelvoZo.WindowsForms.Tools.IsScreenResolutionBigEnough(this))
            {
                // The message is shown, then Environment.Exit ends the process at once, before the
                // window ever appears.
                MessageBox.Show(_RM.GetString("ScreenRes"));
                Environment.Exit(0);
            }

            // SelectedIndex is still -1 here, so this call hides the dividend controls;
            // UpdateDaten then sets the index, and the SelectedIndexChanged that follows runs
            // ShowDividend again and shows them.
            ShowDividend();

            // Writes the calculator's values back, so the fields show the parsed values in the
            // calculator's form, such as 0.05 shown as 5.
            UpdateDaten();
        }

        /// <summary>
        /// Computes one American call price with fixed arguments, independent of the form fields
        /// and of _DevRech, and shows only its Price.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            PelvoZo.Financial.AssetPricing ap = new PelvoZo.Financial.AssetPricing();
            PelvoZo.Financial.AssetInfo ainfo;
            ainfo = ap.CallShareAmerican(1, 18, 20, 18, 0.2, 0, 0.05, 1);
            MessageBox.Show(ainfo.Price.ToString());
        }

        /// <summary>
        /// Copies the calculator's state into the input fields and rebinds the grid; it runs after
        /// every change to _DevRech, including a load that replaces the object.
        /// </summary>
        private void UpdateDaten()
        {
            // Rates and volatility are multiplied by 100 to undo the division done in SetzeWerte
            // and the constructor.
            this.Jahre.Text = Convert.ToString(_DevRech.Laufzeit);
            this.RisikoloserZins.Text = Convert.ToString(_DevRech.RisikoloserZins * 100);
            this.SpotPrice.Text = Convert.ToString(_DevRech.SpotPrice);
            this.Vola.Text = Convert.ToString(_DevRech.Risiko * 100);
            this.Rendite.Text = Convert.ToString(_DevRech.Rendite * 100);
            this.Dividende.Text = Convert.ToString(_DevRech.Dividende * 100);

            // Only Aktienindex maps to index 1; every other enum value is shown as the first item.
            switch (_DevRech.CurrentUnderlying)
            {
                case DerivateRechnerBasis.Underlying.Aktienindex:
                    {
                        // Setting the index fires TypUnderlying_SelectedIndexChanged, which
                        // updates the dividend controls to match.
                        TypUnderlying.SelectedIndex = 1;
                        break;
                    }
                default:
                    {
                        TypUnderlying.SelectedIndex = 0;
                        break;
                    }
            }
            NameUnderlying.Text = _DevRech.NameUnderlying;

            // Without the new-row placeholder, Rows.Count equals the number of positions, which
            // ZeichneDiagramm relies on to detect an empty structure.
            this.MyData.AllowUserToAddRows = false;
            // The template is set before DataSource is assigned, so the generated rows take the
            // fixed 18-pixel height.
            this.MyData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MyData.RowTemplate.Height = 18;
            // Assigning DataSource regenerates the columns from the calculator's table; the name
            // lookups below expect ID, SpotPrice, Typ, Title, Nominalwert, Stückzahl, Basispreis,
            // Value1 and Value2 to exist there.
            this.MyData.DataSource = _DevRech.Daten;
            // ID and SpotPrice stay in the bound data but are hidden from view.
            this.MyData.Columns["ID"].Visible = false;
            this.MyData.Columns["SpotPrice"].Visible = false;
            this.MyData.Columns["Typ"].Width = 50;
            this.MyData.Columns["Title"].Width = 200;

            // Headers are set again after each rebind, because regenerated columns carry the data
            // column names as their headers.
            this.MyData.Columns["Title"].HeaderText = _RM.GetString("ColFinInstr");
            this.MyData.Columns["Nominalwert"].HeaderText = _RM.GetString("ColNomWert");
            this.MyData.Columns["Typ"].HeaderText = _RM.GetString("ColTyp");
            this.MyData.Columns["Stückzahl"].HeaderText = _RM.GetString("ColStueck");
            this.MyData.Columns["Basispreis"].HeaderText = _RM.GetString("Basispreis");
            this.MyData.Columns["Value1"].HeaderText = _RM.GetString("Wert1");
            this.MyData.Columns["Value2"].HeaderText = _RM.GetString("Wert2");

            this.MyData.Columns["Nominalwert"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.MyData.Columns["Stückzahl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.MyData.Columns["Basispreis"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Opens a new chart window for the current calculator state; Title is a prefix, the menu
        /// caption for presets or the structure name from ShowStruktur.
        /// </summary>
        private void ZeichneDiagramm(string Title)
        {
            // An empty grid means there are no positions, so only a message is shown and no window
            // opens.
            if (this.MyData.Rows.Count == 0)
            {
                MessageBox.Show(_RM.GetString("NoData"));
            }
            else
            {
                // The chart receives the licence and a reference to the same calculator object,
                // not a separate copy made here.
                Diagramm Diagram = new Diagramm(_Licence, _DevRech);
                // Each check box state becomes one chart flag: details, price, Greeks, and the
                // probability display for cbNV.
                if (this.cbDetails.CheckState == CheckState.Checked)
                {
                    Diagram.ShowDetails = true;
                }
                else
                {
                    Diagram.ShowDetails = false;
                }
                if (this.cbPrice.CheckState == CheckState.Checked)
                {
                    Diagram.ShowPrice = true;
                }
                else
                {
                    Diagram.ShowPrice = false;
                }
                if (this.cbGreeks.CheckState == CheckState.Checked)
                {
                    Diagram.ShowGreeks = true;
                }
                else
                {
                    Diagram.ShowGreeks = false;
                }
                if (this.cbNV.CheckState == CheckState.Checked)
                {
                    Diagram.ShowProbability = true;
                }
                else
                {
                    Diagram.ShowProbability = false;
                }
                Diagram.SetDataSource();
                Diagram.PriceUnderlying = _DevRech.SpotPrice;
                // With the caption "Straddle" and a calculator title T the chart title is
                // "Straddle: T"; an empty prefix, as from a blank Strukturname, leaves just T.
                if (Title.Length > 0)
                {
                    Diagram.Title = Title + ": " + _DevRech.Title;
                }
                else
                {
                    Diagram.Title = _DevRech.Title;
                }
                Diagram.DatenUnderlying = _DevRech.DatenUnderlying;

                // Show is modeless, so several chart windows can be open at the same time.
                Diagram.Show();
            }
        }

        /// <summary>
        /// Menu and toolbar exit both go through ProgrammBeenden.
        /// </summary>
        private void beendenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ProgrammBeenden();
        }

        /// <summary>
        /// Long share plus a long call at 20. Like every preset here, it casts sender to
        /// ToolStripMenuItem for the chart title, so these handlers may only be wired to menu
        /// items, not toolbar buttons.
        /// </summary>
        private void gewinnHebelnToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddCall(1, 20, _RM.GetString("CallE"));
            // The range is set after SetStandard, so 0 to 40 is what Calculate uses for this
            // preset; the other presets keep whatever SetStandard leaves.
            this._DevRech.Minimum = 0;
            this._DevRech.Maximum = 40;
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Long share and short put at 20; aktienanleiheToolStripMenuItem1_Click under the
        /// certificates menu builds the same two legs.
        /// </summary>
        private void aktienanleiheToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddPut(-1, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Long share with a short call at 20.
        /// </summary>
        private void coveredCallWritingToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddCall(-1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Long share with a long put at 20, the same legs as
        /// garantierzertifikateToolStripMenuItem_Click.
        /// </summary>
        private void statischePortfolioInsuranceToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddPut(1, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Short share with a long call at 20.
        /// </summary>
        private void gedeckterLeerverkaufVonAktienToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(-1, _RM.GetString("Aktie"));
            this._DevRech.AddCall(1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        private void MainWindow_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Long call at 15 and short call at 25; the quantities +1 and -1 give a net of zero
        /// options.
        /// </summary>
        private void bullSpreadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(1, 15, _RM.GetString("CallE"));
            this._DevRech.AddCall(-1, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// The same strikes as the bull spread, built with puts: long put at 15, short put at 25.
        /// </summary>
        private void bToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(1, 15, _RM.GetString("PutE"));
            this._DevRech.AddPut(-1, 25, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Short put at 15 and long put at 25, the mirror of bToolStripMenuItem_Click.
        /// </summary>
        private void bearSpreadMitPutsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(-1, 15, _RM.GetString("PutE"));
            this._DevRech.AddPut(1, 25, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Short call at 15 and long call at 25, the mirror of the bull spread.
        /// </summary>
        private void bearSpreadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(-1, 15, _RM.GetString("CallE"));
            this._DevRech.AddCall(1, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Opens a result window filled from the calculator's Ergebnis, so it shows whatever the
        /// last Calculate produced.
        /// </summary>
        private void ZeigeErgebnis()
        {
            Ergebnis Erg = new Ergebnis();
            Erg.ZeigeErgebnis(_DevRech.Ergebnis);
            Erg.Show();
        }

        private void zwischenwerteAnzeigenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.ZeigeErgebnis();
        }

        /// <summary>
        /// Long put and long call at the same strike, 20.
        /// </summary>
        private void straddleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(1, 20, _RM.GetString("PutE"));
            this._DevRech.AddCall(1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Long put at 15 and long call at 25, strikes 5 either side of the straddle's 20.
        /// </summary>
        private void strangleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(1, 15, _RM.GetString("PutE"));
            this._DevRech.AddCall(1, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// About box opened modelessly and left to the user to close; the startup splash in
        /// MainWindow_Shown uses the same form but closes it itself.
        /// </summary>
        private void überDieseSoftwareToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            MyAboutBox Ab = new MyAboutBox();
            Ab.Show();
        }

        /// <summary>
        /// Shows the about box as a splash for one second after the main window first appears.
        /// </summary>
        private void MainWindow_Shown(object sender, EventArgs e)
        {
            // The main window is painted first so it is visible behind the splash.
            Refresh();
            MyAboutBox Ab = new MyAboutBox();
            Ab.Show();
            Ab.Start();
            // Forced repaint, because the Sleep below blocks the UI thread and no paint messages
            // are handled during it.
            Ab.Refresh();
            // Blocks the UI thread for 1000 ms; neither window responds in that time.
            System.Threading.Thread.Sleep(1000);
            Ab.Hide();
            // The splash is disposed, not only hidden, so its resources are released.
            Ab.Dispose();
        }

        /// <summary>
        /// Single long European call at 20, the same leg as
        /// europäischerCallToolStripMenuItem_Click_1.
        /// </summary>
        private void europäischerCallToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Shows the hand-built structure, applying the current field values first.
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            ShowStruktur();
        }

        /// <summary>
        /// Single short European call at 20, the same leg as
        /// europäischerCallShortToolStripMenuItem_Click_1.
        /// </summary>
        private void europäischerCallShortToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(-1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One short share and no options.
        /// </summary>
        private void aktieShortToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(-1, _RM.GetString("Aktie"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One long share and no options.
        /// </summary>
        private void aktienToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Handler of the European call menu item: one long call at 20.
        /// </summary>
        private void europäischerCallToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Handler of the short European call menu item; quantity -1 marks the short position.
        /// </summary>
        private void europäischerCallShortToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(-1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One long European put at 20.
        /// </summary>
        private void europäischerPutToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(1, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One short European put at 20.
        /// </summary>
        private void europäischerPutShortToolStripMenuItem_Click_1(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(-1, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Adds the instrument selected in the list to the existing structure, reading the quantity
        /// and parameter fields; unlike the presets it does not call SetStandard, so positions
        /// accumulate with each click.
        /// </summary>
        private void button3_Click(object sender, System.EventArgs e)
        {
            // Without a selection only a message is shown and nothing is added.
            if (this.Finanzinstrumente.SelectedItem == null)
            {
                MessageBox.Show(_RM.GetString("NoSelection"));
            }
            else if (!_Licence.Licenced && Finanzinstrumente.SelectedIndex > 4)
            {
                // The placeholder token in the resource text is replaced with the chosen item's
                // caption, so for example the American call at index 5 is refused by name.
                MessageBox.Show(_RM.GetString("NoLicence").Replace("??W??", Finanzinstrumente.SelectedItem.ToString()));
            }
            else
            {
                // At most one of the index branches below matches; each converts its inputs inside
                // a try, so a parse or overflow failure, or an exception from the Add call, shows
                // a message and returns before UpdateDaten, leaving selection and fields in place
                // for correction.
                if (Finanzinstrumente.SelectedIndex == 0)
                {
                    try
                    {
                        // The share needs only the quantity; the price field is ignored.
                        this._DevRech.AddStock(Convert.ToInt16(this.Stückzahl.Text),
                            _RM.GetString("Aktie"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataShare"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 1)
                {
                    try
                    {
                        // European call: quantity and strike, for example "2" and "20" add two
                        // calls struck at 20.
                        this._DevRech.AddCall(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("CallE"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataCall"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 2)
                {
                    try
                    {
                        this._DevRech.AddPut(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("PutE"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataPut"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 3)
                {
                    try
                    {
                        // For the zero bond the price field holds the nominal value, as its label
                        // says.
                        this._DevRech.AddBond(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("Zerobond"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataZerobond"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 4)
                {
                    try
                    {
                        // For the future the price field holds the delivery price.
                        this._DevRech.AddFuture(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("Future"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataFuture"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 5)
                {
                    try
                    {
                        // American call, reporting failures with the same message as the European
                        // call.
                        this._DevRech.AddCallAmerican(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("CallA"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataCall"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 6)
                {
                    try
                    {
                        this._DevRech.AddPutAmerican(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("PutA"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataPut"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 7)
                {
                    try
                    {
                        // Asset-or-nothing call, taking quantity and strike from the same fields
                        // as the plain call.
                        this._DevRech.AddAssetOrNothingCall(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("AssetOrNothingCall"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataCall"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 8)
                {
                    try
                    {
                        this._DevRech.AddAssetOrNothingPut(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("AssetOrNothingPut"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataPut"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 9)
                {
                    try
                    {
                        // The cash amount is parsed as Int16 here, so a cash field reading 10.5
                        // fails and shows the call error message.
                        this._DevRech.AddCashOrNothingCall(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), Convert.ToInt16(this.Cash.Text), _RM.GetString("CashOrNothingCall"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataCall"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 10)
                {
                    try
                    {
                        this._DevRech.AddCashOrNothingPut(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), Convert.ToInt16(this.Cash.Text), _RM.GetString("CashOrNothingPut"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataPut"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 11)
                {
                    try
                    {
                        // The log contract takes the quantity and the price field only.
                        this._DevRech.AddLogContract(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text), _RM.GetString("LogOption"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataInstr"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 12)
                {
                    try
                    {
                        // The log S contract takes only the quantity; the price field stays hidden
                        // for it.
                        this._DevRech.AddLogSContract(Convert.ToInt16(this.Stückzahl.Text),
                            _RM.GetString("LogSOption"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataInstr"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 13)
                {
                    try
                    {
                        // The cash field carries the exponent for power contracts and is parsed as
                        // double, so 2.5 is accepted here.
                        this._DevRech.AddPowerContract(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text),
                            Convert.ToDouble(this.Cash.Text),
                            _RM.GetString("PowerContract"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataInstr"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 14)
                {
                    try
                    {
                        this._DevRech.AddStandardPowerCall(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text),
                            Convert.ToDouble(this.Cash.Text),
                            _RM.GetString("StandardPowerCall"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataInstr"));
                        return;
                    }
                }
                if (Finanzinstrumente.SelectedIndex == 15)
                {
                    try
                    {
                        this._DevRech.AddStandardPowerPut(Convert.ToInt16(this.Stückzahl.Text),
                            Convert.ToDouble(this.Basispreis.Text),
                            Convert.ToDouble(this.Cash.Text),
                            _RM.GetString("StandardPowerPut"));
                    }
                    catch
                    {
                        MessageBox.Show(_RM.GetString("NoDataInstr"));
                        return;
                    }
                }
                // Refreshes fields and grid only; Calculate next runs when SetzeWerte does, in
                // ShowStruktur or SaveStructure.
                this.UpdateDaten();
                // Clearing the selection fires Finanzinstrumente_SelectedIndexChanged, which hides
                // the parameter fields and resets the quantity to 1 for the next entry.
                this.Finanzinstrumente.SelectedItem = null;
            }
        }

        private void button4_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Long call at 30, two short calls at 25, long call at 20: the quantities 1, -2 and 1 sum
        /// to zero, centred on 25 with wings 5 away.
        /// </summary>
        private void butterflySpreadsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(1, 30, _RM.GetString("CallE"));
            this._DevRech.AddCall(-2, 25, _RM.GetString("CallE"));
            this._DevRech.AddCall(1, 20, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// The put version with opposite signs: short put at 30, two long puts at 25, short put at
        /// 20.
        /// </summary>
        private void butterflySpreadMitPutsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(-1, 30, _RM.GetString("PutE"));
            this._DevRech.AddPut(2, 25, _RM.GetString("PutE"));
            this._DevRech.AddPut(-1, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Long share with a long put at 20.
        /// </summary>
        private void garantierzertifikateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddPut(1, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Long share with a short call at 26, a higher cap than covered call writing's 20.
        /// </summary>
        private void discountZertifikateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddCall(-1, 26, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Two calls at strike 0, two short calls at 15 and one long call at 23; a call struck at 0
        /// pays the full underlying price.
        /// </summary>
        private void airbagZertifikateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(2, 0, _RM.GetString("CallE"));
            this._DevRech.AddCall(-2, 15, _RM.GetString("CallE"));
            this._DevRech.AddCall(1, 23, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// The same legs as aktienanleiheToolStripMenuItem_Click, reached from the certificates
        /// menu.
        /// </summary>
        private void aktienanleiheToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddPut(-1, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Share plus a long call at 10 and two short calls at 25.
        /// </summary>
        private void sprintZertifikateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddCall(1, 10, _RM.GetString("CallE"));
            this._DevRech.AddCall(-2, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Share plus a long call at 25.
        /// </summary>
        private void outperformanceZertifikateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStock(1, _RM.GetString("Aktie"));
            this._DevRech.AddCall(1, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Long call and short put at the same strike 25, which by put-call parity together behave
        /// like a long future.
        /// </summary>
        private void futuresLongToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(1, 25, _RM.GetString("CallE"));
            this._DevRech.AddPut(-1, 25, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Mirror of the synthetic long future: short call and long put at 25.
        /// </summary>
        private void futuresShortToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(-1, 25, _RM.GetString("CallE"));
            this._DevRech.AddPut(1, 25, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Zero bond with nominal 25 plus a long call and a short put at 25, together reproducing a
        /// share position.
        /// </summary>
        private void aktieLongToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddBond(1, 25, _RM.GetString("Zerobond"));
            this._DevRech.AddCall(1, 25, _RM.GetString("CallE"));
            this._DevRech.AddPut(-1, 25, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// All three legs of aktieLongToolStripMenuItem_Click with opposite signs.
        /// </summary>
        private void aktieShortToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddBond(-1, 25, _RM.GetString("Zerobond"));
            this._DevRech.AddCall(-1, 25, _RM.GetString("CallE"));
            this._DevRech.AddPut(1, 25, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Hands the inversion to the calculator and only refreshes fields and grid; no chart is
        /// opened.
        /// </summary>
        private void button5_Click(object sender, System.EventArgs e)
        {
        this._DevRech.StrukturInvertieren();
            UpdateDaten();
        }

        /// <summary>
        /// A real future rather than the synthetic one, at delivery price 25.
        /// </summary>
        private void futureLongToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddFuture(1, 25, _RM.GetString("Future"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Short future at delivery price 25.
        /// </summary>
        private void futureShortToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddFuture(-1, 25, _RM.GetString("Future"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Resolves help.pdf in the directory of the running assembly and passes the path to Shell,
        /// so the file has to sit next to the executable.
        /// </summary>
        private void hilfeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
                System.IO.FileInfo fn = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
                (new Diverse()).Shell(fn.Directory.ToString() + @"\help.pdf", "");
        }

        /// <summary>
        /// Long call at 10, short calls at 15 and 25, long call at 30: four strikes whose
        /// quantities sum to zero.
        /// </summary>
        private void condorMitCallsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(1, 10, _RM.GetString("CallE"));
            this._DevRech.AddCall(-1, 15, _RM.GetString("CallE"));
            this._DevRech.AddCall(-1, 25, _RM.GetString("CallE"));
            this._DevRech.AddCall(1, 30, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// The call condor's strikes and signs, built from puts.
        /// </summary>
        private void condorMitPutsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(1, 10, _RM.GetString("PutE"));
            this._DevRech.AddPut(-1, 15, _RM.GetString("PutE"));
            this._DevRech.AddPut(-1, 25, _RM.GetString("PutE"));
            this._DevRech.AddPut(1, 30, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One short call at 20 and three long calls at 25.
        /// </summary>
        private void ratioSpreadMitCallsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(-1, 20, _RM.GetString("CallE"));
            this._DevRech.AddCall(3, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One short put at 25 and three long puts at 20.
        /// </summary>
        private void ratioSpreadMitPutsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(-1, 25, _RM.GetString("PutE"));
            this._DevRech.AddPut(3, 20, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One long call at 15 and three short calls at 25, so above 25 the position is net short 1
        /// - 3 = -2 calls.
        /// </summary>
        private void callRatioSpreadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCall(1, 15, _RM.GetString("CallE"));
            this._DevRech.AddCall(-3, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One long put at 25 and three short puts at 15, so below 15 the position is net short two
        /// puts.
        /// </summary>
        private void putRatioSpreadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(1, 25, _RM.GetString("PutE"));
            this._DevRech.AddPut(-3, 15, _RM.GetString("PutE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Opens lizenz.pdf from the executable's directory the same way as the help file.
        /// </summary>
        private void lizenzbedingungenToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.IO.FileInfo fn = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            (new Diverse()).Shell(fn.Directory.ToString() + @"\lizenz.pdf", "");
        }

        /// <summary>
        /// Same lookup for preisliste.pdf.
        /// </summary>
        private void preislisteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.IO.FileInfo fn = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            (new Diverse()).Shell(fn.Directory.ToString() + @"\preisliste.pdf", "");
        }

        /// <summary>
        /// Same lookup for agb.pdf.
        /// </summary>
        private void aGBToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            System.IO.FileInfo fn = new System.IO.FileInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            (new Diverse()).Shell(fn.Directory.ToString() + @"\agb.pdf", "");
        }

        /// <summary>
        /// Two puts and one call at 25: below 25 the value changes twice as fast as above it.
        /// </summary>
        private void stripsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(2, 25, _RM.GetString("PutE"));
            this._DevRech.AddCall(1, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One put and two calls at 25, the reverse weighting of strips.
        /// </summary>
        private void strapToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPut(1, 25, _RM.GetString("PutE"));
            this._DevRech.AddCall(2, 25, _RM.GetString("CallE"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Menu route to the same path as button2.
        /// </summary>
        private void diagrammAnzeigenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowStruktur();
        }

        /// <summary>
        /// Copies the fields into the calculator and charts under Strukturname; any exception from
        /// parsing, Calculate or opening the chart is reported as the price-range error.
        /// </summary>
        private void ShowStruktur()
        {
            try
            {
                SetzeWerte();
                ZeichneDiagramm(Strukturname.Text);
            }
            catch
            {
                MessageBox.Show(_RM.GetString("ErrPreisbereich"));
            }

        }

        /// <summary>
        /// Writes every input field into the calculator and recalculates; an unparsable field
        /// throws out to the caller, and fields assigned before the failing one stay applied.
        /// </summary>
        private void SetzeWerte()
        {
            _DevRech.SpotPrice = Convert.ToDouble(SpotPrice.Text);
            _DevRech.Laufzeit = Convert.ToDouble(Jahre.Text);
            _DevRech.RisikoloserZins = Convert.ToDouble(RisikoloserZins.Text) / 100;
            _DevRech.Rendite = Convert.ToDouble(Rendite.Text) / 100;
            // Dividend is read here but not in the constructor, which leaves it at whatever the
            // calculator starts with.
            _DevRech.Dividende = Convert.ToDouble(Dividende.Text) / 100;
            _DevRech.Risiko = Convert.ToDouble(Vola.Text) / 100;
            // Range bounds go through Int16, so 0 and 40 work but 12.5 or 40000 throw.
            _DevRech.Minimum = Convert.ToInt16(AVon.Text);
            _DevRech.Maximum = Convert.ToInt16(ABis.Text);
            _DevRech.NameUnderlying = NameUnderlying.Text;
            // The combo index is cast straight to the enum, so index 1 gives the value that
            // UpdateDaten treats as Aktienindex; with no selection the cast yields -1 without an
            // exception.
            _DevRech.CurrentUnderlying = (DerivateRechnerBasis.Underlying)TypUnderlying.SelectedIndex;
            // Calculate runs last, after every input is set.
            _DevRech.Calculate();

        }

        /// <summary>
        /// Clears the positions, applies SetStandard and refreshes fields and grid; no chart is
        /// opened.
        /// </summary>
        private void KillStruktur()
        {
            _DevRech.Clear();
            _DevRech.SetStandard();

            UpdateDaten();

        }

        private void strukturLöschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            KillStruktur();
        }

        private void strukturSpeichernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveStructure();
        }

        private void strukturLadenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LoadStructure();
        }

        /// <summary>
        /// Asks for the target file first, suggesting Strukturname plus ".ser"; a null or empty
        /// result returns without writing anything.
        /// </summary>
        private void SaveStructure()
        {
            Diverse Div = new Diverse();
            String filename = Div.DateiSpeichernAls(Strukturname.Text + ".ser", "Strukturdateien (*.ser)|*.ser");

            if (String.IsNullOrEmpty(filename)) return;
            try
            {
                // Field values are applied and recalculated before serializing, so the file holds
                // what the user sees; a parse error aborts the save with a message.
                SetzeWerte();
            }
            catch
            {
                MessageBox.Show(_RM.GetString("ErrPreisbereich"));
                return;
            }

            ZalsaVan.ObjectSerialize Ob = new ZalsaVan.ObjectSerialize();
            Ob.File = filename;
            // The whole calculator object is serialized, positions and inputs together.
            Ob.Serialize(_DevRech);
        }

        /// <summary>
        /// Loads a saved structure by replacing _DevRech with the deserialized object.
        /// </summary>
        private void LoadStructure()
        {
            string filename = (new Diverse()).DateiÖffnen("Strukturdateien (*.ser)|*.ser");
            if (String.IsNullOrEmpty(filename)) return;

            ZalsaVan.ObjectSerialize Ob = new ZalsaVan.ObjectSerialize();
            Ob.File = filename;
            try
            {
                // The cast throws if the file holds another type; that and any read error are
                // shown with the exception text, and the previous calculator stays in place.
                _DevRech = ((DerivateRechnerBasis)Ob.Deserialize());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // Fields and grid are filled from the loaded object so they match it.
            UpdateDaten();
        }

        private void button6_Click(object sender, EventArgs e)
        {
            SaveStructure();
        }

        private void button7_Click(object sender, EventArgs e)
        {
            LoadStructure();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            LoadStructure();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SaveStructure();
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            ProgrammBeenden();
        }

        /// <summary>
        /// Application.Exit closes all open forms, chart windows included, and ends the message
        /// loop.
        /// </summary>
        private void ProgrammBeenden()
        {
            Application.Exit();
        }

        /// <summary>
        /// Hands each gated control to the licence object and stores the returned control back in
        /// its field, cast to the same type; this list sets which menu and toolbar controls are
        /// gated, while list-box instruments are gated separately in button3_Click.
        /// </summary>
        private void FullVersionCheck()
        {
            toolStripButton1 = (ToolStripButton)_Licence.ControlActivationCheck(toolStripButton1);
            toolStripButton2 = (ToolStripButton)_Licence.ControlActivationCheck(toolStripButton2);

            strukturSpeichernToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(strukturSpeichernToolStripMenuItem);
            strukturLadenToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(strukturLadenToolStripMenuItem);

            assetorNothingCallToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(assetorNothingCallToolStripMenuItem);
            assetOrNothingPutToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(assetOrNothingPutToolStripMenuItem);
            cashorNothingCallToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(cashorNothingCallToolStripMenuItem);
            cashorNothingPutToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(cashorNothingPutToolStripMenuItem);
            americanCallLongToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(americanCallLongToolStripMenuItem);
            americanCallShortToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(americanCallShortToolStripMenuItem);
            americanPutLongToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(americanPutLongToolStripMenuItem);
            americanPutShortToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(americanPutShortToolStripMenuItem);
            logOptionToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(logOptionToolStripMenuItem);
            logSContractToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(logSContractToolStripMenuItem);

            standardPowerOptionCallToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(standardPowerOptionCallToolStripMenuItem);
            standardPowerPutToolStripMenuItem = (ToolStripMenuItem)_Licence.ControlActivationCheck(standardPowerPutToolStripMenuItem);


        }
        /// <summary>
        /// Runs the registration dialog and announces a newly gained licence.
        /// </summary>
        private void Register()
        {
            // Licence state before the dialog, so the message below appears only on a change from
            // unlicensed to licensed; registering an already licensed copy shows nothing.
            bool warlizenziert = _Licence.Licenced;

            PelvoZo.Licence.Register Reg = new PelvoZo.Licence.Register(_Licence);
            // Modal, so the licence is checked again only after the dialog has closed.
            Reg.ShowDialog(this);
            _Licence.checkForLizence();

            if (_Licence.Licenced && !warlizenziert)
            {
                MessageBox.Show(_RM.GetString("Registration"));
            }
        }

        private void registrierenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Register();

        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            KillStruktur();
        }

        /// <summary>
        /// Opens a fixed web address through the shell; any exception from Process.Start is
        /// ignored.
        /// </summary>
        private void pelvozoImInternetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://www.vendor.example");
            }
            catch { }
        }

        /// <summary>
        /// Opens a fixed purchase address the same way, also ignoring any failure.
        /// </summary>
        private void buyALicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.shareit.com/product.html?productid=PRODUCT_ID&stylefrom=PRODUCT_ID&backlink=http%3A%2F%2Fwww.vendor.example%2Fp8.htm");
            }
            catch { }
        }

        /// <summary>
        /// One long American call at 20.
        /// </summary>
        private void americanCallLongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCallAmerican(1, 20, _RM.GetString("CallA"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One short American call at 20.
        /// </summary>
        private void americanCallShortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCallAmerican(-1, 20, _RM.GetString("CallA"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One long American put at 20.
        /// </summary>
        private void americanPutLongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPutAmerican(1, 20, _RM.GetString("PutA"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One short American put at 20.
        /// </summary>
        private void americanPutShortToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPutAmerican(-1, 20, _RM.GetString("PutA"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One long asset-or-nothing call at strike 20.
        /// </summary>
        private void assetorNothingCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddAssetOrNothingCall(1, 20, _RM.GetString("AssetOrNothingCall"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One long asset-or-nothing put at strike 20.
        /// </summary>
        private void assetOrNothingPutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddAssetOrNothingPut(1, 20, _RM.GetString("AssetOrNothingPut"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Cash-or-nothing call at strike 20 with cash amount 10, in the same argument order that
        /// button3_Click uses for index 9.
        /// </summary>
        private void cashorNothingCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCashOrNothingCall(1, 20, 10, _RM.GetString("CashOrNothingCall"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Cash-or-nothing put at strike 20 with cash amount 10.
        /// </summary>
        private void cashorNothingPutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddCashOrNothingPut(1, 20, 10, _RM.GetString("CashOrNothingPut"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Hides every optional parameter field, then shows only those the selected instrument
        /// needs, chosen by list index.
        /// </summary>
        private void Finanzinstrumente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hiding and clearing first keeps values from the previous selection from reaching the
            // next Add; the quantity restarts at 1.
            Basispreis.Visible = false;
            Basispreis.Text = null;
            lblBasispreis.Visible = false;
            lblStückzahl.Visible = false;
            Stückzahl.Text = "1";
            Stückzahl.Visible = false;
            Curr2.Visible = false;
            Curr4.Visible = false;
            lblCash.Visible = false;
            Cash.Visible = false;

            // With no selection, as right after button3_Click clears it, everything stays hidden.
            if (Finanzinstrumente.SelectedItem == null) return;

            //Auswahl aus dem Dropdown
            //Stückzahl allgemein anzeigen
            Stückzahl.Visible = true;
            // Every instrument needs a quantity, so it is shown for any selection.
            lblStückzahl.Visible = true;

            //Bedingte Formatierungen
            //Calls
            if (Finanzinstrumente.SelectedIndex == 1 || Finanzinstrumente.SelectedIndex == 5 || Finanzinstrumente.SelectedIndex == 7)
            {
                // Indexes 1, 5 and 7 are the European, American and asset-or-nothing calls; 2, 6
                // and 8 below are the matching puts, all needing a strike with its currency label.
                Basispreis.Visible = true;
                lblBasispreis.Text = _RM.GetString("Basispreis");
                lblBasispreis.Visible = true;
                Curr2.Visible = true;
            }
            //Puts
            if (Finanzinstrumente.SelectedIndex == 2 || Finanzinstrumente.SelectedIndex == 6 || Finanzinstrumente.SelectedIndex == 8)
            {
                Basispreis.Visible = true;
                lblBasispreis.Text = _RM.GetString("Basispreis");
                lblBasispreis.Visible = true;
                Curr2.Visible = true;
            }

            //Nullkupon / Zerobond
            if (Finanzinstrumente.SelectedIndex == 3)
            {
                Basispreis.Visible = true;
                // The zero bond reuses the price field, relabelled as nominal value.
                lblBasispreis.Text = _RM.GetString("Nominalwert");
                lblBasispreis.Visible = true;
                Curr2.Visible = true;
            }

            //Future
            if (Finanzinstrumente.SelectedIndex == 4)
            {
                // The future shows the delivery-price label without a currency label.
                Basispreis.Visible = true;
                lblBasispreis.Text = _RM.GetString("Lieferpreis");
                lblBasispreis.Visible = true;
            }

            //Cash or Nothing Call oder Put
            if (Finanzinstrumente.SelectedIndex == 9 || Finanzinstrumente.SelectedIndex == 10)
            {
                // Cash-or-nothing options need a strike and a cash amount, each with a currency
                // label; both fields are emptied, so the conversions in button3_Click fail until
                // values are typed.
                Basispreis.Visible = true;
                lblBasispreis.Text = _RM.GetString("Basispreis");
                lblBasispreis.Visible = true;
                Curr2.Visible = true;
                Curr4.Visible = true;

                Basispreis.Visible = true;
                Basispreis.Text = null;
                lblCash.Text = _RM.GetString("Cash");
                lblCash.Visible = true;
                Cash.Visible = true;
                Cash.Text = null;
            }

            //Log Option
            if (Finanzinstrumente.SelectedIndex == 11)
            {
                // Log option: strike only, without a currency label.
                Basispreis.Visible = true;
                lblBasispreis.Text = _RM.GetString("Basispreis");
                lblBasispreis.Visible = true;
            }

            //Log Super Contract ohne Parameter

            //Power Contract und Standard Power Option
            if (Finanzinstrumente.SelectedIndex == 13 || Finanzinstrumente.SelectedIndex == 14 || Finanzinstrumente.SelectedIndex == 15)
            {
                // Power contracts reuse the cash field for the exponent; Curr4 stays hidden
                // because the exponent is not an amount.
                Basispreis.Visible = true;
                lblBasispreis.Text = _RM.GetString("Basispreis");
                lblBasispreis.Visible = true;
                lblCash.Text = _RM.GetString("Exponent");
                lblCash.Visible = true;
                Cash.Visible = true;
                Cash.Text = null;
            }

        }

        /// <summary>
        /// Range capped at 5 after SetStandard; one log contract with price parameter 1.
        /// </summary>
        private void logOptionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.Maximum = 5;
            this._DevRech.AddLogContract(1, 1, _RM.GetString("LogOption"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// Same range cap of 5; the log S contract takes no price parameter.
        /// </summary>
        private void logSContractToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.Maximum = 5;
            this._DevRech.AddLogSContract(1, _RM.GetString("LogSOption"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One power contract at strike 20 with exponent 3.
        /// </summary>
        private void powerContractToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddPowerContract(1, 20, 3, _RM.GetString("PowerContract"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        private void TypUnderlying_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowDividend();
        }

        /// <summary>
        /// Shows the dividend input for index 0 or 1, share and share index, and hides it for any
        /// other index, including -1 when nothing is selected.
        /// </summary>
        private void ShowDividend()
        {
            switch (TypUnderlying.SelectedIndex)
            {
                case 0:
                case 1: // Aktien- und Aktienindexdividende
                    {
                        DivLbl.Visible = true;
                        DivLbl.Text = _RM.GetString("Dividend");
                        Dividende.Visible = true;
                        DivProz.Visible = true;
                        break;
                    }
                default:
                    {
                        DivLbl.Visible = false;
                        Dividende.Visible = false;
                        DivProz.Visible = false;
                        break;
                    }

            }

        }

        /// <summary>
        /// One standard power call at strike 20 with exponent 2.
        /// </summary>
        private void standardPowerOptionCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStandardPowerCall(1, 20, 2, _RM.GetString("StandardPowerCall"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }

        /// <summary>
        /// One standard power put at strike 35 with exponent 2.
        /// </summary>
        private void standardPowerPutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this._DevRech.SetStandard();
            this._DevRech.AddStandardPowerPut(1, 35, 2, _RM.GetString("StandardPowerPut"));
            this._DevRech.Calculate();
            this.UpdateDaten();
            this.ZeichneDiagramm(((System.Windows.Forms.ToolStripMenuItem)sender).Text);
        }
    }
}
