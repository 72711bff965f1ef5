using System.IO;
using System.Data.SqlClient;
using ZalsaVan;
using System.Windows.Forms;
using System.Diagnostics;

namespace ZalsaVan
{
	/// <summary>
	/// Shared dialog and process helpers; the UI language is fixed when the instance is
	/// constructed.
	/// </summary>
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
		public string DateiSpeichernAls(string File, string Filter)
		{
			string myFile;
			myFile = DerivateRechner.Properties.Settings.Default.LastDir;
			var _with1 = new SaveFileDialog();
			if (myFile is object)
				_with1.InitialDirectory = myFile;
			if (Filter is object)
			{
				_with1.Filter = Filter;
			}
			if (File is object)
			{
				_with1.FileName = File;
			}

			if (_Language == "de")
			{
				_with1.Title = "Datei speichern";
			}
			else
			{
				_with1.Title = "Save file";
			}

			DialogResult DR;
			DR = _with1.ShowDialog();
			if (DR == DialogResult.Cancel)
			{
				return null;
			}
			else
			{
				// Unlike DateiÖffnen, saving never updates LastDir.
				myFile = _with1.FileName;
				return myFile;
			}
		}

		public string DateiÖffnen(string ExtensionMask)
		{
			try
			{
				string MyFile;
				MyFile = DerivateRechner.Properties.Settings.Default.LastDir;

				var _with2 = new OpenFileDialog();
				if (MyFile is object)
					_with2.InitialDirectory = MyFile;
				if (_Language == "de")
				{
					_with2.Title = "Datei öffnen";
				}
				else
				{
					_with2.Title = "Open file";
				}

				_with2.Filter = ExtensionMask;
				DialogResult DR;
				DR = _with2.ShowDialog();
				if (DR == DialogResult.Cancel)
				{
					return null;
				}

				MyFile = _with2.FileName;
				// An empty FileName is treated like a cancel, so no empty path reaches FileInfo.
				if ((_with2.FileName ?? "") == "")
					return null;
				else
				{
					// LastDir is only changed in memory here; it persists only if the settings are
					// saved elsewhere.
					DerivateRechner.Properties.Settings.Default.LastDir = new FileInfo(MyFile).DirectoryName;
					return _with2.FileName;
				}

			}
			catch
			{
				// Any failure, including an invalid filter mask, is reported to the caller as
				// null, the same as a cancel.
				return null;
			}
		}
		public void Shell(string Exe, string Args)
		{
			var MyProcessStartinfo = new ProcessStartInfo(Exe, Args);
			MyProcessStartinfo.WindowStyle = ProcessWindowStyle.Maximized;
			try
			{
				// Launch failures are silently ignored; ShellAndWait shows a message instead.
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
				// Blocks the calling thread, and so the UI, until the started process exits.
				Process.Start(MyProcessStartinfo)?.WaitForExit();
			}
			catch
			{
				MessageBox.Show("Prozess " + Exe + " konnte nicht gestartet werden");
			}

		}
	}
}
