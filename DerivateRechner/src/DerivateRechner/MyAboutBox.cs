/*
 * A fixed-size dialog showing the product name, version and company read from the attributes of
 * the executing assembly. Shown normally, it is an about box that closes on OK or Enter. After
 * Start it serves as a splash screen without the button, and its caller must close it.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DerivateRechner
{
    /// <summary>
    /// Über diese Software: Name, Version und Hersteller aus der Assembly
    /// </summary>
    public class MyAboutBox : System.Windows.Forms.Form
    {
        private Label lblInfo = new Label();
        private Button okButton = new Button();

        public MyAboutBox()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // Both attributes must be present on the assembly: GetCustomAttribute gives null for a
            // missing one, and reading its property then throws.
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyProductAttribute))).Product;
            string company = ((AssemblyCompanyAttribute)Attribute.GetCustomAttribute(asm, typeof(AssemblyCompanyAttribute))).Company;

            this.Text = product;
            this.ClientSize = new Size(360, 140);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.BackColor = Color.LightSteelBlue;

            // Version.ToString gives all four parts, such as 1.0.0.0.
            this.lblInfo.Text = product + Environment.NewLine + "Version " + asm.GetName().Version.ToString() + Environment.NewLine + company;
            this.lblInfo.Font = new Font("Tahoma", 11);
            this.lblInfo.SetBounds(20, 15, 320, 70);
            this.okButton.Text = "OK";
            this.okButton.SetBounds(260, 100, 80, 28);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.okButton);
            this.AcceptButton = this.okButton;
        }

        /// <summary>
        /// Startbildschirm: ohne OK-Knopf, der Aufrufer schließt das Fenster
        /// </summary>
        public void Start()
        {
            // Start does not show the window itself, so the caller shows it first and DoEvents
            // then has something to paint.
            this.okButton.Visible = false;
            // Der Aufrufer wartet im UI-Thread: anstehende Fensterereignisse jetzt abarbeiten, damit das Fenster gezeichnet ist
            Application.DoEvents();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
