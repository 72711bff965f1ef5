/*
 * Wraps Windows Forms file dialogs and process launching, with dialog titles chosen by the UI
 * language set in the constructor. Both dialogs start in the LastDir setting, but only opening a
 * file writes the chosen folder back, so a later save dialog starts where the last file was
 * opened. Cancel or failure yields null, which callers must check.
 */
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalsaVan
{
	public class Diverse
	{
		private string _Language = "de";
		public Diverse()
		{
			// Takes the two-letter language, so "de-AT" gives "de"; every other language falls
			// back to "en".
			_Language = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
			if (_Language != "de")
			{
				_Language = "en";
			}
		}
		/// <summary>
		/// A null File or Filter leaves the dialog's default. Returns the chosen path, or null on
		/// Cancel.
		/// </summary>
		public string DateiSpeichernAls(string File, string Filter)
		{
			string myFile;
			myFile = DerivateRechner.Properties.Settings.Default.LastDir;
			var SaveDialog = new SaveFileDialog();
			if (myFile != null)
				SaveDialog.InitialDirectory = myFile;
			if (Filter != null)
			{
				SaveDialog.Filter = Filter;
			}
			if (File != null)
			{
				SaveDialog.FileName = File;
			}

			if (_Language == "de")
			{
				SaveDialog.Title = "Datei speichern";
			}
			else
			{
				SaveDialog.Title = "Save file";
			}

			if (SaveDialog.ShowDialog() == DialogResult.Cancel)
			{
				return null;
			}
			else
			{
				return SaveDialog.FileName;
			}
		}

		public string DateiÖffnen(string ExtensionMask)
		{
			try
			{
				string MyFile;
				MyFile = DerivateRechner.Properties.Settings.Default.LastDir;

				var OpenDialog = new OpenFileDialog();
				if (MyFile != null)
					OpenDialog.InitialDirectory = MyFile;
				if (_Language == "de")
				{
					OpenDialog.Title = "Datei öffnen";
				}
				else
				{
					OpenDialog.Title = "Open file";
				}

				OpenDialog.Filter = ExtensionMask;
				if (OpenDialog.ShowDialog() == DialogResult.Cancel)
				{
					return null;
				}

				MyFile = OpenDialog.FileName;
				// A null or empty name counts as no choice, so LastDir is only updated for a real
				// path.
				if ((OpenDialog.FileName ?? "") == "")
					return null;
				else
				{
					// For example, picking C:\Data\a.csv stores C:\Data.
					DerivateRechner.Properties.Settings.Default.LastDir = new FileInfo(MyFile).DirectoryName;
					return OpenDialog.FileName;
				}

			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Start errors are swallowed silently, while ShellAndWait reports them in a message box.
		/// </summary>
		public void Shell(string Exe, string Args)
		{
			var MyProcessStartinfo = new ProcessStartInfo(Exe, Args);
			MyProcessStartinfo.WindowStyle = ProcessWindowStyle.Maximized;
			try
			{
				Process.Start(MyProcessStartinfo);
			}
			catch
			{
			}

		}
		public void ShellAndWait(string Exe, string Args)
		{
			var MyProcessStartinfo = new ProcessStartInfo(Exe, Args);
			MyProcessStartinfo.UseShellExecute = true;
			MyProcessStartinfo.WindowStyle = ProcessWindowStyle.Maximized;
			try
			{
				// Blocks the caller until the process exits. If Process.Start returns null, ?.
				// skips the wait and the method returns at once.
				Process.Start(MyProcessStartinfo)?.WaitForExit();
			}
			catch
			{
				MessageBox.Show("Prozess " + Exe + " konnte nicht gestartet werden");
			}

		}
	}
}
