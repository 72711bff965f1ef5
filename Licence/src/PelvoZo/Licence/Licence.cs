using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.Reflection;

namespace PelvoZo.Licence
{
    #region Enumerations

    /// <summary>
    /// enum to represent LicenceCheck return values
    /// </summary>
    /// <remarks>Version 1.0.0.2</remarks>
    public enum LicenceCheckReturnValues
    {
        noUserFile,
        noKeyFile,
        UserKeyMissmatch,
        Ok
    }

    #endregion Enumerations

    /// <summary>
    /// class to manage key file based license verification for Winforms
    /// </summary>
    /// <remarks>Version 1.0.0.2</remarks>
    public class Licence
    {
        #region Fields

        /// <summary>
        /// Holds the application name
        /// </summary>
        private string _AppName;

        /// <summary>
        /// Holds the key file path
        /// </summary>
        private string _KeyFilePath;

        /// <summary>
        /// Holds the product ID
        /// </summary>
        private string _ProductId;

        /// <summary>
        /// Holds licence status
        /// </summary>
        private bool _Licenced;

        /// <summary>
        /// Holds the registered users XML file path
        /// </summary>
        private string _UserXmlPath;

        /// <summary>
        /// Manages resources
        /// </summary>
        private System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Licence.Resources.Resource", System.Reflection.Assembly.GetExecutingAssembly());

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <c>Licence</c> class.
        /// </summary>
        public Licence(string keyFilePath, string productId, string userXmlPath, string appName)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(Application.ExecutablePath);
            // Both file names are joined to the executable's directory with a backslash, so
            // callers pass names relative to it.
            _KeyFilePath = fi.DirectoryName + "\\" + keyFilePath;
            _ProductId = productId;
            _UserXmlPath = fi.DirectoryName + "\\" + userXmlPath;
            _AppName = appName;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Returns the application name
        /// </summary>
        public string AppName
        {
            get
            {
                return _AppName;
            }
        }

        /// <summary>
        /// Returns the key file path
        /// </summary>
        public string KeyFilePath
        {
            get
            {
                return _KeyFilePath;
            }
        }

        /// <summary>
        /// Returns the product ID
        /// </summary>
        public string ProductId
        {
            get
            {
                return _ProductId;
            }
        }

        /// <summary>
        /// Returns the licence status
        /// </summary>
        public bool Licenced
        {
            get { return _Licenced; }
        }

        /// <summary>
        /// Returns the registered users XML file path
        /// </summary>
        public string UserXmlPath
        {
            get
            {
                return _UserXmlPath;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// method to check the status of the software licence of the specified software module. A key is gathered from a file and the product ID.
        /// if there is no user file, no key file or if key file is corrupted or product ID is wrong a value other than Ok is returned, otherwise Ok.
        /// </summary>
        /// <remarks>Version 1.0.0</remarks>
        public LicenceCheckReturnValues checkForLizence()
        {
            // Reset first so a failed recheck never leaves an earlier Ok status in place.
            _Licenced = false;

            //generating byte array to compare the license key with and loading the file to compare it with
            System.IO.FileInfo fi = new System.IO.FileInfo(_UserXmlPath);
            System.IO.FileInfo keyFi = new System.IO.FileInfo(_KeyFilePath);

            // The user file is tested before the key file, so when both are missing the result is
            // noUserFile.
            if (fi.Exists == false)
            {
                return LicenceCheckReturnValues.noUserFile;
            }

            if (keyFi.Exists == false)
            {
                return LicenceCheckReturnValues.noKeyFile;
            }

            XmlDocument xdoc = new XmlDocument();
            System.IO.FileStream fs = fi.OpenRead();
            xdoc.Load(fs);
            string regName = "";
            // If several regName elements exist, the last one wins. If there are none, regName
            // stays empty and the check fails as a mismatch.
            foreach (XmlNode node in xdoc.GetElementsByTagName("regName"))
            {
                regName = node.InnerText;
            }
            fs.Close();

            if (string.IsNullOrEmpty(regName))
            {
                return LicenceCheckReturnValues.UserKeyMissmatch;
            }

            Encoding enc = new UTF8Encoding();
            byte[] bArKeyFile = System.IO.File.ReadAllBytes(_KeyFilePath);
            MD5 md5 = new MD5CryptoServiceProvider();
            // The expected key is the MD5 of the UTF-8 text of the prefix, the product ID, "_" and
            // the registered name, so a change to any of these invalidates every issued key file.
            byte[] bArChk = enc.GetBytes("LICENCE_SALT_PLACEHOLDER_" + _ProductId + "_" + regName);
            byte[] md5chk = md5.ComputeHash(bArChk);

            // The expected key is 16 bytes. A shorter key file fails here, and bytes past the
            // first 16 are ignored.
            if (bArKeyFile.Length < md5chk.Length)
            {
                return LicenceCheckReturnValues.UserKeyMissmatch;
            }

            // Set before the loop and cleared on the first differing byte, so Licenced is true
            // only when Ok is returned.
            _Licenced = true;
            for (int i = 0; i < md5chk.Length; i++)
            {
                // Each byte is compared through its decimal text, which matches only when the byte
                // values are equal.
                if (md5chk.GetValue(i).ToString() != bArKeyFile.GetValue(i).ToString())
                {
                    _Licenced = false;
                    return LicenceCheckReturnValues.UserKeyMissmatch;
                }
            }

            return LicenceCheckReturnValues.Ok;
        }

        /// <summary>
        /// method to activate a control only if license is ok, otherwise show a messagebox
        /// </summary>
        /// <remarks>Version 1.0.0</remarks>
        public Control ControlActivationCheck(Control control)
        {
            // Licenced stays false until checkForLizence returns Ok, so calling this first always
            // disables the control. When unlicensed, all existing handlers are removed and Click
            // only shows the demo message.
            if (_Licenced == false)
            {
                Licence.ClearEventHandlerList(control);
                control.Click += new EventHandler(this.component_Click);
            }
            return control;
        }

        /// <summary>
        /// method to activate a component only if license is ok, otherwise show a messagebox
        /// </summary>
        /// <remarks>Version 1.0.0</remarks>
        public Component ControlActivationCheck(Component component)
        {
            if (_Licenced == false)
            {
                Licence.ClearEventHandlerList(component);

                // Only these exact type names get the message handler. Subclasses and other
                // component types keep no handlers at all.
                switch (component.GetType().ToString())
                {
                    case "System.Windows.Forms.ToolStripMenuItem":
                        ToolStripMenuItem tsi = (ToolStripMenuItem)component;
                        tsi.Click += new System.EventHandler(component_Click);
                        break;
                    case "System.Windows.Forms.ToolStripButton":
                        ToolStripButton tsb = (ToolStripButton)component;
                        tsb.Click += new System.EventHandler(component_Click);
                        break;
                }
            }
            return component;
        }

        /// <summary>
        /// Clears the event handler list for a component, removing any click handlers that they may have so they do not fire when disabled
        /// </summary>
        public static void ClearEventHandlerList(Component component)
        {
            if (component == null)
            {
                throw new ArgumentNullException("component");
            }

            // This reaches the private "events" field of Component. Disposing the list and setting
            // it to null drops every handler of every event, not only Click. Handlers added
            // afterwards go into a fresh list.
            FieldInfo events = typeof(Component).GetField("events", BindingFlags.NonPublic | BindingFlags.ExactBinding | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            EventHandlerList list = events.GetValue(component) as EventHandlerList;

            if (list != null)
            {
                list.Dispose();
            }

            events.SetValue(component, null);
        }

        /// <summary>
        /// message box just to show that function is not available
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>Version 1.0.0</remarks>
        void component_Click(object sender, EventArgs e)
        {
            // The text comes from the "notAvailableInDemo" resource, with the application name as
            // the caption.
            MessageBox.Show(rm.GetString("notAvailableInDemo"), _AppName);

        }

        #endregion Methods
    }
}
