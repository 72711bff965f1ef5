/*
 * Registers the program for the given Licence. Register accepts a name of at least 3 characters
 * and an existing key file. It writes the name as a user element holding a regName element to the
 * licence's user file, copies the key file over the licence's key path and runs the licence check
 * again. Only an Ok result closes the dialog; any other result leaves it open for another try,
 * while Later closes it without writing anything.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Licence.Resources;

namespace PelvoZo.Licence
{
    /// <summary>
    /// Dialog to register a product: stores the user name and the key file where <c>Licence</c> looks for them
    /// </summary>
    public class Register : Form
    {
        #region Fields

        /// <summary>
        /// The licence supplies the paths that are written, the caption for every message, and the
        /// check that runs after writing.
        /// </summary>
        private Licence _Licence;
        private TextBox RegName = new TextBox();
        private TextBox KeyFile = new TextBox();
        private Button Browse = new Button();
        private Button RegisterButton = new Button();
        private Button LaterButton = new Button();

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <c>Register</c> class.
        /// </summary>
        public Register(Licence licence)
        {
            _Licence = licence;

            this.Text = Resource.registerFormHeader;
            this.ClientSize = new Size(420, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;

            Label lblName = new Label();
            lblName.Text = "Name";
            lblName.SetBounds(10, 14, 80, 20);
            RegName.SetBounds(95, 10, 310, 20);

            Label lblKeyFile = new Label();
            lblKeyFile.Text = "Key file";
            lblKeyFile.SetBounds(10, 44, 80, 20);
            KeyFile.SetBounds(95, 40, 270, 20);
            Browse.Text = "...";
            Browse.SetBounds(370, 39, 35, 23);
            Browse.Click += new EventHandler(Browse_Click);

            RegisterButton.Text = Resource.register;
            RegisterButton.SetBounds(95, 80, 150, 28);
            RegisterButton.Click += new EventHandler(RegisterButton_Click);
            LaterButton.Text = Resource.later;
            LaterButton.SetBounds(255, 80, 150, 28);
            LaterButton.Click += new EventHandler(LaterButton_Click);

            this.Controls.AddRange(new Control[] { lblName, RegName, lblKeyFile, KeyFile, Browse, RegisterButton, LaterButton });
            // Enter triggers Register and Esc triggers Later.
            this.AcceptButton = RegisterButton;
            this.CancelButton = LaterButton;
        }

        #endregion Constructors

        #region Methods

        void Browse_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // No filter is set, so any file can be picked; its path only lands in the text box and
            // is checked when Register is clicked.
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                KeyFile.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// writes the user file and copies the key file, then checks the licence
        /// </summary>
        void RegisterButton_Click(object sender, EventArgs e)
        {
            // Length counts every character, so "Al" is refused while three spaces pass.
            if (RegName.Text.Length < 3)
            {
                MessageBox.Show(Resource.regNameTooShort, _Licence.AppName);
                return;
            }

            // An empty box and a path that is not an existing file, such as a folder, both get the
            // no-key-file message.
            if (KeyFile.Text.Length == 0 || !File.Exists(KeyFile.Text))
            {
                MessageBox.Show(Resource.noKeyFile, _Licence.AppName);
                return;
            }

            try
            {
                XmlDocument xdoc = new XmlDocument();
                XmlElement user = xdoc.CreateElement("user");
                XmlElement regName = xdoc.CreateElement("regName");
                regName.InnerText = RegName.Text;
                user.AppendChild(regName);
                xdoc.AppendChild(user);
                // Save replaces an existing user file; if the copy below then fails, the new user
                // file stays in place.
                xdoc.Save(_Licence.UserXmlPath);
                // The third argument lets the copy overwrite a key file that is already there.
                File.Copy(KeyFile.Text, _Licence.KeyFilePath, true);
            }
            catch (Exception)
            {
                // Any failure while writing shows one message and keeps the dialog open.
                MessageBox.Show(Resource.errorSaveKeyFile, _Licence.AppName);
                return;
            }

            // The check reads the files just written, so a key that does not belong to the name is
            // caught here, not in the try block.
            if (_Licence.checkForLizence() == LicenceCheckReturnValues.Ok)
            {
                MessageBox.Show(Resource.RegistrationSuccessful, _Licence.AppName);
                this.Close();
            }
            else
            {
                MessageBox.Show(Resource.UserKeyMissmatch, _Licence.AppName);
            }
        }

        void LaterButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion Methods
    }
}
