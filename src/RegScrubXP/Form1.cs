/*
 * Runs a Windows Forms registry cleaner: background workers walk the registry sections chosen in
 * Options.txt and report each entry whose referenced file, folder, class id or app id is missing,
 * and the form lists them so the user can repair, exclude or inspect them. Worker code passes each
 * item to the UI thread through the shared Report and StrArgs fields: it sets Busy, calls
 * ReportProgress and spins until the matching ProgressChanged handler clears Busy. A repair
 * deletes keys or values, saves what was removed to a timestamp-named .rsf archive, and appends
 * anything it could not remove to Exclusions.txt. After a repair of scan results the form re-scans
 * and repairs again until a pass finds nothing, then shows the rows the user left unselected.
 * Settings are read from Options.txt by fixed line index, so that file needs at least 21 lines.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.IO;
using System.Net;
using Microsoft.Win32;

using DorsaNor.Common;

namespace RegScrubXP
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 call that expands a short 8.3 path (one containing "~") to its long form; it
		/// returns the number of characters written, or 0 on failure. Only ShortToLongFilename
		/// calls it.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		public static extern int GetLongPathName([MarshalAs(UnmanagedType.LPTStr)]string path, [MarshalAs(UnmanagedType.LPTStr)]StringBuilder longPath, int longPathLength);

		/// <summary>
		/// Full key paths with their hive prefix, filled by GetAllKeys in post-order (each child
		/// before its parent). The scan clears them at its start, and DelKey clears the list for
		/// its hive before it collects one tree.
		/// </summary>
		ArrayList CUKeysAL      = new ArrayList();// Keys for Current User
		ArrayList LMKeysAL      = new ArrayList();// Keys for Local Machine

		/// <summary>
		/// Text for the status label, written by a worker just before it reports code 2, or before
		/// DeleteThd reports progress.
		/// </summary>
		string Report;
		/// <summary>
		/// Count shown in ProblemsLbl; only scan results raise it, review listings never do.
		/// </summary>
		int    Problems;
		/// <summary>
		/// Handshake flag: a worker sets it before ReportProgress and spins until the UI handler
		/// clears it, so StrArgs and Report are not overwritten before the UI thread has read them.
		/// </summary>
		bool   Busy;
		/// <summary>
		/// Decides whether InsertData writes Log.txt. Each scan sets it at its start and it keeps
		/// that value until the next scan, so a review uses the setting of the last scan.
		/// </summary>
		bool   LogReport;
		/// <summary>
		/// Set when Load starts the update check, so that check skips the "latest version" message
		/// once.
		/// </summary>
		bool   RunUpdate;
		/// <summary>
		/// Bootup mode: the window is hidden on every clock tick, the scan runs the sections that
		/// need a click or this flag, and the form closes once the repair ends.
		/// </summary>
		bool   RunAuto;
		/// <summary>
		/// True from a click on Scan until that scan completes. It chooses which sections run, and
		/// a scan that ends with it false has all its rows selected and repaired without asking.
		/// </summary>
		bool   UserClick;
		/// <summary>
		/// True while the list holds review entries rather than scan results; a repair in this mode
		/// asks for confirmation and does not re-scan.
		/// </summary>
		bool   ReviewMode;
		/// <summary>
		/// Set by the Exit label while it reads "Cancel"; every section loop and ScanThd_DoWork
		/// check it between steps.
		/// </summary>
		bool   Cancelled;
		
		/// <summary>
		/// Archive lines of everything deleted. A repair started by code does not clear it, so one
		/// chain of repair and re-scan passes collects every pass and writes one file.
		/// </summary>
		ArrayList ArchiveAL         = new ArrayList();// For archiving deleted items - .rsf files
		/// <summary>
		/// Key strings (column 1) of the rows selected for repair.
		/// </summary>
		ArrayList DeleteAL          = new ArrayList();
		/// <summary>
		/// Section, key and problem of each unselected row, at matching indexes. They are shown
		/// again after the repair, and a scan not started by a click skips any key in the key list.
		/// </summary>
		ArrayList DontDeleteSectionAL = new ArrayList();
		ArrayList DontDeleteKeyAL    = new ArrayList();
		ArrayList DontDeleteProblemAL = new ArrayList();
		/// <summary>
		/// Lines of Exclusions.txt; AddProblem drops any item whose key string is listed here.
		/// </summary>
		ArrayList ExclusionsAL      = new ArrayList();
		/// <summary>
		/// Pending list rows: index i of SectionAL, KeyAL and ProblemAL together form one row, so
		/// the three lists must always be added to and cleared together.
		/// </summary>
		ArrayList SectionAL         = new ArrayList();
		ArrayList KeyAL             = new ArrayList();
		ArrayList ProblemAL         = new ArrayList();
		/// <summary>
		/// Key strings whose deletion failed; after a repair they are appended to Exclusions.txt so
		/// the next scan skips them.
		/// </summary>
		ArrayList CantDeleteAL      = new ArrayList();

		/// <summary>
		/// Row being handed to the UI: [0] section name, [1] key path (with "    v&gt;    " and a
		/// value name when one value is meant), [2] problem or extra information.
		/// </summary>
		string[] StrArgs = new string[3];

		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader Section;
		private System.Windows.Forms.ColumnHeader Key;
		private System.Windows.Forms.ColumnHeader Problem;
		private System.ComponentModel.BackgroundWorker DisplyTimeThread;
		private System.Windows.Forms.Label ProblemsLbl;
		private System.ComponentModel.BackgroundWorker ScanThd;
		private System.ComponentModel.BackgroundWorker ReviewThd;
		private System.Windows.Forms.Label HelpLbl;
		private System.Windows.Forms.Label ExclusionsLbl;
		private System.Windows.Forms.Label OptionsLbl;
		private System.Windows.Forms.Label DeleteLbl;
		private System.Windows.Forms.Label RegEditLbl;
		private System.Windows.Forms.Label AddLbl;
		private System.Windows.Forms.Label ExitLbl;
		private System.Windows.Forms.Label ScanLbl;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label ReviewLbl;
		private System.Windows.Forms.Label ScanRepairLbl;
		private System.Windows.Forms.Label RestoreLbl;
		private System.Windows.Forms.Label SelectAllLbl;
		private System.Windows.Forms.Label SelectNoneLbl;
		private System.Windows.Forms.Label ScanningLbl;
		private System.Windows.Forms.Label UpdateLbl;
		private System.ComponentModel.BackgroundWorker DeleteThd;
		private System.Windows.Forms.Label MinimizeLbl;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label FLbl;
		private System.Windows.Forms.Label KLbl;
		private System.Windows.Forms.Label TimeLbl;

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			Directory.SetCurrentDirectory(Application.StartupPath);  // So run from DOS from a remote directory works

			// The clock worker loops for the life of the form and also drives the hiding of the
			// window in bootup mode.
			DisplyTimeThread.RunWorkerAsync();

			// The link covers characters 0 to 8 of the label text, and linkLabel1_LinkClicked
			// starts whatever this link data holds.
			linkLabel1.Links.Add(0, 9, "mailto:support@scrubber-mail.example?Subject=RegScrubXP Question or Bug Notice");

			// Read relative to the startup folder set above; a file with fewer than 21 lines makes
			// the index below throw.
			string[] Options = File.ReadAllLines("Options.txt");
			if( Program.bootup && Options[20] == "1" )
			{
				RunAuto = true;
				this.WindowState = FormWindowState.Minimized;
				ScanLbl_MouseDown(null, null);
			}

			if( Program.bootup && !RunAuto && Options[19] == "1" ) ScanLbl_MouseDown(null, null);

			if( Options[18] == "1" )
			{
				RunUpdate = true;
				UpdateLbl_MouseDown(null, null);
			}
		}

		/// <summary>
		/// Starts a scan. A null sender means the call comes from code (Load or a repair chain), so
		/// the controls are left as they are and the label reads "Re-Scanning:".
		/// </summary>
		private void ScanLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( sender != null )
			{
				// Only a click locks the list commands and turns Exit into Cancel;
				// ScanThd_RunWorkerCompleted undoes both.
				ScanRepairLbl.Text = "Scanning:";

				UserClick = true;
				SelectAllLbl.Enabled = false;
				SelectNoneLbl.Enabled = false;
				ScanLbl.Enabled      = false;
				ReviewLbl.Enabled    = false;
				DeleteLbl.Enabled    = false;
				AddLbl.Enabled       = false;
				FLbl.Enabled         = false;
				KLbl.Enabled         = false;

				ExitLbl.Left = 1111;
				ExitLbl.Top  = 767;
				ExitLbl.Text = "Cancel";
			}
			else ScanRepairLbl.Text = "Re-Scanning:";

			// Exclusions are reloaded on every scan so that keys added by a failed repair or the
			// Add label take effect at once.
			Cancelled = false;
			ReviewMode = false;
			LoadExclusionsFromFile();
			SectionAL.Clear();
			KeyAL.Clear();
			LMKeysAL.Clear();
			CUKeysAL.Clear();
			ProblemAL.Clear();
			Problems = 0;
			ScanningLbl.Text = "";
			listView1.Items.Clear();
			// Restores the scan column layout, which a review changes.
			listView1.Columns[0].Width = 85;
			listView1.Columns[1].Width = 641;
			listView1.Columns[2].Width = 406;
			listView1.Columns[2].Text  = "Problem";
			// Throws if ScanThd is already running, since a BackgroundWorker cannot start twice.
			ScanThd.RunWorkerAsync();
		}

		/// <summary>
		/// Checks each class under HKLM Software\Classes\CLSID: the default value of its
		/// InProcServer32 subkey, or, when that is absent, of LocalServer32, must name a file that
		/// exists.
		/// </summary>
		private void CLSID()
		{
			string k = @"Software\Classes\CLSID";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] K = RK.GetSubKeyNames();
				foreach( string V in K )
				{
					if( Cancelled ) break;

					Report = k + @"\" + V;
					// The status handshake: code 2 shows Report, and the loop waits for the UI
					// thread to clear Busy before the next key is read.
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					// RK is reused for each class subkey; the CLSID root key is no longer needed
					// once its names are read.
					RK = Registry.LocalMachine.OpenSubKey( k + @"\" + V + @"\InProcServer32" );
					if( RK != null )
					{
						string pV = GetStrVal(RK, "");
						// Only values with a colon and no "/" are tested, which skips command
						// lines with switches and values without a drive.
						if( pV != null && !pV.Contains("/") && pV.Contains(":") )
						{
							pV = pV.Replace("\"", "");
							// A path with "~" is expanded first, so a short 8.3 name is not
							// reported just because of its form.
							if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
							// The colon must be at index 1, as in "C:\x.dll"; a path that starts
							// any other way is not checked.
							if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
							{
								StrArgs[0] = "CLSID";
								StrArgs[1] = @"HKEY_LOCAL_MACHINE\" + k + @"\" + V;
								StrArgs[2] = "References file " + pV + " that does not exist.";
								Busy = true;
								// Code 1 makes the UI thread run AddProblem(true) with StrArgs,
								// which may still drop the item as excluded.
								ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
					}
					else
					{
						// LocalServer32 holds an executable command line, so only values that
						// contain ".exe" are tested.
						RK = Registry.LocalMachine.OpenSubKey( k + @"\" + V + @"\LocalServer32" );
						if( RK != null )
						{
							string pV = GetStrVal(RK, "");
							if( pV != null && !pV.Contains("/") && pV.Contains(":") && pV.Contains(".exe") )
							{
								pV = pV.Replace("\"", "");
								// Cuts after the first ".exe" to drop arguments: "C:\Prog\app.exe
								// -Embedding" becomes "C:\Prog\app.exe".
								pV = pV.Substring(0, pV.IndexOf(".exe") + 4);
								if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
								if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
								{
									StrArgs[0] = "CLSID";
									StrArgs[1] = @"HKEY_LOCAL_MACHINE\" + k + @"\" + V;
									StrArgs[2] = "References file " + pV + " that does not exist.";
									Busy = true;
									ScanThd.ReportProgress(1);
									while( Busy ) System.Threading.Thread.Sleep(0);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks each subkey of HKLM Software\Classes: the default value of its CLSID subkey must
		/// name an existing class, and a subkey without one is checked through the program path in
		/// shell\Open\command.
		/// </summary>
		private void COM()
		{
			string k = @"Software\Classes\CLSID";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				ArrayList CLSIDAL = new ArrayList();
				string[]  CLSID = RK.GetSubKeyNames();
				// Class names are upper-cased once so the later lookups match whatever case the
				// registry holds.
				foreach( string S in CLSID ) CLSIDAL.Add( S.ToUpper() );

				k = @"Software\Classes";
				RK = Registry.LocalMachine.OpenSubKey( k );
				if( RK != null )
				{
					string[] V = RK.GetSubKeyNames();
					foreach( string S in V )
					{
						if( Cancelled ) break;

						Report = k + @"\" + S;
						Busy = true;
						ScanThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						// RK is reassigned per subkey; the Classes root key has already given up
						// its names.
						RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S + @"\CLSID" );
						if( RK != null )
						{
							string pV = GetStrVal(RK, "");
							if( pV != null && pV.Length > 0 )
							{
								pV = pV.ToUpper();
								// Braces are added where missing: "abc" becomes "{ABC}" and is
								// then compared with the upper-cased CLSID names.
								if( !pV.Contains("{") ) pV = "{" + pV;
								if( !pV.Contains("}") ) pV = pV + "}";
								if( !CLSIDAL.Contains(pV) )
								{
									StrArgs[0] = "COM";
									StrArgs[1] = @"HKEY_LOCAL_MACHINE\" + k + @"\" + S;
									StrArgs[2] = "References class id " + pV + " that does not exist.";
									Busy = true;
									ScanThd.ReportProgress(1);
									while( Busy ) System.Threading.Thread.Sleep(0);
								}
							}
						}
						else
						{
							// Only subkeys with no CLSID subkey reach this branch; the command
							// must name an existing .exe.
							RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S + @"\shell\Open\command" );
							if( RK != null )
							{
								string pV = GetStrVal(RK, "");
								if( pV != null && !pV.Contains("/") && pV.Contains(":") && pV.Contains(".exe") )
								{
									pV = pV.Replace("\"", "");
									// Keeps the path up to and including the first ".exe", so
									// arguments after it are not part of the file check.
									pV = pV.Substring(0, pV.IndexOf(".exe") + 4);
									if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
									if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
									{
										StrArgs[0] = "COM";
										StrArgs[1] = @"HKEY_LOCAL_MACHINE\" + k + @"\" + S;
										StrArgs[2] = "References file " + pV + " that does not exist.";
										Busy = true;
										ScanThd.ReportProgress(1);
										while( Busy ) System.Threading.Thread.Sleep(0);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Two passes against the set of AppID subkey names: each AppID subkey, then each CLSID
		/// subkey, is reported when its string value "AppID" names an id that is not in that set.
		/// </summary>
		private void AppID()
		{
			string k = @"Software\Classes\AppID";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			ArrayList AppIDAL = new ArrayList();
			if( RK != null )
			{
				string[] AppIDK = RK.GetSubKeyNames();
				// The lookup set is built from the AppID names in upper case; the values are
				// upper-cased before they are compared.
				foreach( string S in AppIDK ) AppIDAL.Add( S.ToUpper() );

				if( RK != null )
				{
					string[] V = RK.GetSubKeyNames();
					foreach( string S in V )
					{
						// Returning here also skips the CLSID pass below.
						if( Cancelled ) return;

						Report = k + @"\" + S;
						Busy = true;
						ScanThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S );
						if( RK != null )
						{
							// GetStrVal gives null when the value is missing or not a string, so
							// such keys are passed over.
							string pV = GetStrVal(RK, "AppID");
							if( pV != null && pV.Length > 0 )
							{
								pV = pV.ToUpper();
								if( !AppIDAL.Contains(pV) )
								{
									StrArgs[0] = "AppID";
									// RK.ToString() gives the full path with its hive name, the
									// same form the other sections build by hand.
									StrArgs[1] = RK.ToString();
									StrArgs[2] = "References App ID " + pV + " that does not exist.";
									Busy = true;
									ScanThd.ReportProgress(1);
									while( Busy ) System.Threading.Thread.Sleep(0);
								}
							}
						}
					}
				}
			}

			// Second pass: class registrations that point at an app id. The app id set is still
			// the one built above.
			k = @"Software\Classes\CLSID";
			RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				if( RK != null )
				{
					string[] V = RK.GetSubKeyNames();
					foreach( string S in V )
					{
						if( Cancelled ) break;

						Report = k + @"\" + S;
						Busy = true;
						ScanThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S );
						if( RK != null )
						{
							string pV = GetStrVal(RK, "AppID");
							if( pV != null && pV.Length > 0 )
							{
								pV = pV.ToUpper();
								if( !AppIDAL.Contains(pV) )
								{
									StrArgs[0] = "AppID";
									StrArgs[1] = RK.ToString();
									StrArgs[2] = "References App ID " + pV + " that does not exist.";
									Busy = true;
									ScanThd.ReportProgress(1);
									while( Busy ) System.Threading.Thread.Sleep(0);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks each interface under HKLM Software\Classes\Interface: the default value of its
		/// ProxyStubClsid32 subkey must be a class id listed under CLSID.
		/// </summary>
		private void Interface()
		{
			string k = @"Software\Classes\CLSID";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				ArrayList CLSIDAL = new ArrayList();
				string[]  CLSID = RK.GetSubKeyNames();
				foreach( string S in CLSID ) CLSIDAL.Add( S.ToUpper() );

				k = @"Software\Classes\Interface";
				RK = Registry.LocalMachine.OpenSubKey( k );
				if( RK != null )
				{
					string[] V = RK.GetSubKeyNames();
					foreach( string S in V )
					{
						if( Cancelled ) break;

						Report = k + @"\" + S;
						Busy = true;
						ScanThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						// Interfaces without a ProxyStubClsid32 subkey are not reported.
						RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S + @"\ProxyStubClsid32" );
						if( RK != null )
						{
							string pV = GetStrVal(RK, "");
							if( pV != null && pV.Length > 0 )
							{
								pV = pV.ToUpper();
								// Normalised like COM(): missing braces are added so "{...}" forms
								// compare equal.
								if( !pV.Contains("{") ) pV = "{" + pV;
								if( !pV.Contains("}") ) pV = pV + "}";
								if( !CLSIDAL.Contains(pV) )
								{
									StrArgs[0] = "Interface";
									StrArgs[1] = @"HKEY_LOCAL_MACHINE\" + k + @"\" + S;
									StrArgs[2] = "References class id " + pV + " that does not exist.";
									Busy = true;
									ScanThd.ReportProgress(1);
									while( Busy ) System.Threading.Thread.Sleep(0);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Two checks: HKLM extension keys (names starting with ".") whose PersistentHandler class
		/// id is missing, then HKCU Explorer FileExts entries that hold nothing.
		/// </summary>
		private void FileExt()
		{
			string k = @"Software\Classes\CLSID";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				ArrayList CLSIDAL = new ArrayList();
				string[]  CLSID = RK.GetSubKeyNames();
				foreach( string S in CLSID ) CLSIDAL.Add( S.ToUpper() );

				k = @"Software\Classes";
				RK = Registry.LocalMachine.OpenSubKey( k );
				if( RK != null )
				{
					string[] V = RK.GetSubKeyNames();
					foreach( string S in V )
					{
						if( Cancelled ) return;

						// Only extension keys are reported to the status label; other Classes
						// subkeys are skipped without a progress report.
						if( S.StartsWith(".") )
						{
							Report = k + @"\" + S;
							Busy = true;
							ScanThd.ReportProgress(2);
							while( Busy ) System.Threading.Thread.Sleep(0);

							// Only the default value of PersistentHandler is tested; extensions
							// without that subkey are not reported.
							RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S + @"\PersistentHandler" );
							if( RK != null )
							{
								string pV = GetStrVal(RK, "");
								if( pV != null && pV.Length > 0 )
								{
									pV = pV.ToUpper();
									if( !pV.Contains("{") ) pV = "{" + pV;
									if( !pV.Contains("}") ) pV = pV + "}";
									if( !CLSIDAL.Contains(pV) )
									{
										StrArgs[0] = "File Ext";
										StrArgs[1] = @"HKEY_LOCAL_MACHINE\" + k + @"\" + S;
										StrArgs[2] = "References class id " + pV + " that does not exist.";
										Busy = true;
										ScanThd.ReportProgress(1);
										while( Busy ) System.Threading.Thread.Sleep(0);
									}
								}
							}
						}
					}
				}
			}

			// Second part, under the current user: entries Explorer keeps for each extension.
			k = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts";
			RK = Registry.CurrentUser.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetSubKeyNames();
				foreach( string S in V )
				{
					if( Cancelled ) break;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					RK = Registry.CurrentUser.OpenSubKey( k + @"\" + S );
					string[] SubK = RK.GetSubKeyNames();
					string D  = GetStrVal(RK, "");
					// An entry with no subkeys and no default string is reported as blank.
					if( SubK.Length == 0 )
					{
						if( D == null )
						{
							StrArgs[0] = "File Ext";
							StrArgs[1] = @"HKEY_CURRENT_USER\" + k + @"\" + S;
							StrArgs[2] = "References a file extension that is blank.";
							Busy = true;
							ScanThd.ReportProgress(1);
							while( Busy ) System.Threading.Thread.Sleep(0);
						}
					}
					else if( SubK.Length == 1 && D == null )
					{
						// An entry whose only subkey is OpenWithList (compared in lower case) and
						// has no default string counts as blank when that list holds no values.
						if( SubK[0].ToLower() == "openwithlist" )
						{
							RK = Registry.CurrentUser.OpenSubKey( k + @"\" + S + @"\openwithlist" );
							string[] Vals = RK.GetValueNames();
							if( Vals.Length == 0 )
							{
								StrArgs[0] = "File Ext";
								StrArgs[1] = @"HKEY_CURRENT_USER\" + k + @"\" + S;
								StrArgs[2] = "References a file extension that is blank.";
								Busy = true;
								ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks ODBC drivers under HKLM ODBCINST.INI (their "Setup" file) and the user's data
		/// sources under HKCU ODBC.INI (their "Driver" file); each file must exist.
		/// </summary>
		private void ODBC()
		{
			string k = @"Software\ODBC\ODBCINST.INI";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] K = RK.GetSubKeyNames();
				foreach( string S in K )
				{
					if( Cancelled ) return;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S );
					if( RK != null )
					{
						// The "Setup" value names the driver's setup file; the same colon and
						// drive tests as in CLSID() apply.
						string pV = GetStrVal(RK, "Setup");
						if( pV != null && !pV.Contains("/") && pV.Contains(":") )
						{
							pV = pV.Replace("\"", "");
							if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
							if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
							{
								StrArgs[0] = "ODBC";
								StrArgs[1] = RK.ToString();
								StrArgs[2] = "References file " + pV + " that does not exist.";
								Busy = true;
								ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
					}
				}
			}
			
			// Second part: the user's data sources, read from the current user hive.
			k = @"Software\ODBC\ODBC.INI";
			RK = Registry.CurrentUser.OpenSubKey( k );
			if( RK != null )
			{
				string[] K = RK.GetSubKeyNames();
				foreach( string S in K )
				{
					if( Cancelled ) break;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					RK = Registry.CurrentUser.OpenSubKey( k + @"\" + S );
					if( RK != null )
					{
						// "Driver" names the driver file used by the data source.
						string pV = GetStrVal(RK, "Driver");
						if( pV != null && !pV.Contains("/") && pV.Contains(":") )
						{
							pV = pV.Replace("\"", "");
							if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
							if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
							{
								StrArgs[0] = "ODBC";
								StrArgs[1] = RK.ToString();
								StrArgs[2] = "References file " + pV + " that does not exist.";
								Busy = true;
								ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks each value under HKLM SharedDLLs; here the value name itself is the file path, so
		/// the value data is not read.
		/// </summary>
		private void SharedDLLs()
		{
			string k = @"Software\Microsoft\Windows\CurrentVersion\SharedDLLs";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetValueNames();
				foreach( string S in V )
				{
					if( Cancelled ) break;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					// The value name is the path to test.
					string pV = S;
					// Key path plus "    v>    " plus value name: this marks a single value, and a
					// repair then deletes only that value, not the key.
					string pVk = RK.ToString() + "    v>    " + pV; 
					if( pV != null && !pV.Contains("/") && pV.Contains(":") )
					{
						pV = pV.Replace("\"", "");
						if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
						if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
						{
							StrArgs[0] = "Shared DLLs";
							StrArgs[1] = pVk;
							StrArgs[2] = "References file " + pV + " that does not exist.";
							Busy = true;
     						ScanThd.ReportProgress(1);
							while( Busy ) System.Threading.Thread.Sleep(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Treats each subkey name under HKLM Software\Classes\FileType as a class id and reports
		/// it when CLSID has no such class.
		/// </summary>
		private void FileType()
		{
			string k = @"Software\Classes\CLSID";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				ArrayList CLSIDAL = new ArrayList();
				string[]  CLSID = RK.GetSubKeyNames();
				foreach( string S in CLSID ) CLSIDAL.Add( S.ToUpper() );

				k = @"Software\Classes\FileType";
				RK = Registry.LocalMachine.OpenSubKey( k );
				if( RK != null )
				{
					string[] V = RK.GetSubKeyNames();
					foreach( string S in V )
					{
						if( Cancelled ) break;

						Report = k + @"\" + S;
						Busy = true;
						ScanThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						// The subkey name is the class id; after upper-casing and adding braces,
						// "abc" is looked up as "{ABC}".
						string pV = S;
						if( pV != null && pV.Length > 0 )
						{
							pV = pV.ToUpper();
							if( !pV.Contains("{") ) pV = "{" + pV;
							if( !pV.Contains("}") ) pV = pV + "}";
							if( !CLSIDAL.Contains(pV) )
							{
								StrArgs[0] = "File Type";
								StrArgs[1] = RK.ToString() + @"\" + S;
								StrArgs[2] = "References class id " + pV + " that does not exist.";
								Busy = true;
								ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Checks each subkey of HKLM App Paths: its default value, which must contain ".exe", must
		/// name an existing file.
		/// </summary>
		private void AppPaths()
		{
			string k = @"Software\Microsoft\Windows\CurrentVersion\App Paths";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetSubKeyNames();
				foreach( string S in V )
				{
					if( Cancelled ) break;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S );
					if( RK != null )
					{
						string pV = GetStrVal(RK, "");
						// Unlike CLSID(), the value is not cut after ".exe", so a default value
						// with arguments after the path counts as missing unless it contains a
						// "/".
						if( pV != null && !pV.Contains("/") && pV.Contains(":") && pV.Contains(".exe") )
						{
							pV = pV.Replace("\"", "");
							if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
							if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
							{
								StrArgs[0] = "App Paths";
								StrArgs[1] = RK.ToString();
								StrArgs[2] = "References file " + pV + " that does not exist.";
								Busy = true;
								ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks each value under HKLM Windows\Help, where the value name is a help file name and
		/// the data is the folder holding it.
		/// </summary>
		private void Help()
		{
			string k = @"Software\Microsoft\Windows\Help";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetValueNames();
				foreach( string S in V )
				{
					if( Cancelled ) break;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					// Marks the single value, so a repair deletes only this entry.
					string pVk = RK.ToString() + "    v>    " + S;
					string pV = GetStrVal(RK, S);
					// A missing or non-string value becomes "", which fails the colon test below
					// and is skipped.
					if( pV == null ) pV = "";

					if( pV != null && !pV.Contains("/") && pV.Contains(":") )
					{
						pV = pV.Replace("\"", "");
						// Joins folder and name: data "C:\Help" with name "x.hlp" gives
						// "C:\Help\x.hlp".
						if( !pV.EndsWith(@"\") ) pV = pV + @"\";
						pV = pV + S;
						if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
						if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
						{
							StrArgs[0] = "Help";
							StrArgs[1] = pVk;
							StrArgs[2] = "References file " + pV + " that does not exist.";
							Busy = true;
							ScanThd.ReportProgress(1);
							while( Busy ) System.Threading.Thread.Sleep(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Same test as Help() for the entries under HKLM Windows\Html Help: the data is a folder,
		/// the value name a file in it.
		/// </summary>
		private void HtmlHelp()
		{
			string k = @"Software\Microsoft\Windows\Html Help";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetValueNames();
				foreach( string S in V )
				{
					if( Cancelled ) break;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					string pVk = RK.ToString() + "    v>    " + S;
					string pV = GetStrVal(RK, S);
					if( pV == null ) pV = "";

					if( pV != null && !pV.Contains("/") && pV.Contains(":") )
					{
						pV = pV.Replace("\"", "");
						if( !pV.EndsWith(@"\") ) pV = pV + @"\";
						pV = pV + S;
						if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
						if( pV.IndexOf(":") == 1 && !File.Exists(pV) )
						{
							StrArgs[0] = "Html Help";
							StrArgs[1] = pVk;
							StrArgs[2] = "References file " + pV + " that does not exist.";
							Busy = true;
							ScanThd.ReportProgress(1);
							while( Busy ) System.Threading.Thread.Sleep(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks each uninstall entry under HKLM: the folders in "InstallLocation" and
		/// "InstallSource" must exist.
		/// </summary>
		private void UninstallScan()
		{
			string k = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetSubKeyNames();
				foreach( string S in V )
				{
					if( Cancelled ) break;

					Report = k + @"\" + S;
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S );
					if( RK != null )
					{
						// A missing InstallLocation reports the bare key path, so repairing this
						// row deletes the whole uninstall entry.
						string pV = GetStrVal(RK, "InstallLocation");
						if( pV != null && !pV.Contains("/") && pV.Contains(":") )
						{
							pV = pV.Replace("\"", "");
							if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
							// Directory.Exists is used here because these values name folders, not
							// files.
							if( pV.IndexOf(":") == 1 && !Directory.Exists(pV) )
							{
								StrArgs[0] = "Uninstall";
								StrArgs[1] = RK.ToString();
								StrArgs[2] = "References directory " + pV + " that does not exist.";
								Busy = true;
     						ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
						pV = GetStrVal(RK, "InstallSource");
						if( pV != null && !pV.Contains("/") && pV.Contains(":") )
						{
							pV = pV.Replace("\"", "");
							if( pV.Contains("~") ) pV = ShortToLongFilename(pV);
							if( pV.IndexOf(":") == 1 && !Directory.Exists(pV) )
							{
								StrArgs[0] = "Uninstall";
								// A missing InstallSource reports the key with this value marked,
								// so repairing that row deletes only the value.
								StrArgs[1] = RK.ToString() + "    v>    InstallSource";
								StrArgs[2] = "References directory " + pV + " that does not exist.";
								Busy = true;
     						ScanThd.ReportProgress(1);
								while( Busy ) System.Threading.Thread.Sleep(0);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Starts a review: instead of checking, the review sections list entries for the user to
		/// judge, and the third column shows extra information instead of a problem.
		/// </summary>
		private void ReviewLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ReviewMode = true;
			SectionAL.Clear();
			KeyAL.Clear();
			ProblemAL.Clear();
			// The archive is cleared here because a review repair starts from an empty archive.
			ArchiveAL.Clear();
			ProblemsLbl.Text = "";
			ScanningLbl.Text = "";
			ScanRepairLbl.Text = "Scanning:";
			listView1.Items.Clear();
			// Widens the key column; ScanLbl_MouseDown restores the scan layout.
			listView1.Columns[0].Width = 98;
			listView1.Columns[1].Width = 832;
			listView1.Columns[2].Width = 200;
			listView1.Columns[2].Text  = "Additional Info";
			// No controls are locked here, so a second click while the review runs throws on
			// RunWorkerAsync.
			ReviewThd.RunWorkerAsync();
		}

		/// <summary>
		/// Lists every extension key under HKLM Software\Classes with the description of the type
		/// it maps to.
		/// </summary>
		private void FileExtensions()
		{
		  string k = @"Software\Classes";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetSubKeyNames();
				foreach( string S in V )
				{
					if( S.StartsWith(".") )
					{
						Report = k + @"\" + S;
						Busy = true;
						ReviewThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S );
						if( RK != null )
						{
							string pKey = RK.ToString();
							string pVal = GetStrVal(RK, "");
							if( pVal != null && pVal.Length > 0 )
							{
								// The default value of ".txt" names a type key, e.g. "txtfile";
								// that key's default value becomes the shown text, and a missing
								// type key leaves the type name as the text.
								RK = Registry.LocalMachine.OpenSubKey( k + @"\" + pVal );
								if( RK != null ) pVal = GetStrVal(RK, "");
							}
							else pVal = "";

							StrArgs[0] = "File Ext";
							StrArgs[1] = pKey;
							StrArgs[2] = pVal;
							Busy = true;
							ReviewThd.ReportProgress(1);
							while( Busy ) System.Threading.Thread.Sleep(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Lists the subkeys of Software in HKLM, then HKCU, leaving out names starting with "{"
		/// and a fixed set of system names.
		/// </summary>
		private void Companies()
		{
			for( int i = 0; i <= 1; i++ )
			{
				string k = @"Software";
				RegistryKey RK = null;
				if( i == 0 ) RK = Registry.LocalMachine.OpenSubKey( k );
				else         RK = Registry.CurrentUser.OpenSubKey( k );
				if( RK != null )
				{
					string[] V = RK.GetSubKeyNames();
					foreach( string S in V )
					{
						Report = k + @"\" + S;
						Busy = true;
						ReviewThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						// The comparison is case-sensitive, so a subkey named e.g. "MICROSOFT" is
						// listed.
						if( !S.StartsWith("{") && S != "Classes" && S != "Microsoft" && S != "ODBC" && S != "Licenses" && S != "Secure" && S != "Policies" )
						{
							StrArgs[0] = "Companies";
							StrArgs[1] = RK.ToString() + @"\" + S;
							StrArgs[2] = "";
							Busy = true;
							ReviewThd.ReportProgress(1);
							while( Busy ) System.Threading.Thread.Sleep(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Lists each uninstall entry under HKLM with its DisplayName, or "" when it has none.
		/// </summary>
		private void Uninstall()
		{
			string k = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
			RegistryKey RK = Registry.LocalMachine.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetSubKeyNames();
				foreach( string S in V )
				{
					Report = k + @"\" + S;
					Busy = true;
					ReviewThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					RK = Registry.LocalMachine.OpenSubKey( k + @"\" + S);
					if( RK != null )
					{
						string pKey = RK.ToString();
						string pVal = GetStrVal(RK, "DisplayName");
						if( pVal == null || pVal.Length == 0 ) pVal = "";

						StrArgs[0] = "Uninstall";
						StrArgs[1] = pKey;
						StrArgs[2] = pVal;
						Busy = true;
						ReviewThd.ReportProgress(1);
						while( Busy ) System.Threading.Thread.Sleep(0);
					}
				}
			}
		}

		/// <summary>
		/// Lists each value of the Run key in HKLM, then HKCU, with the command it holds.
		/// </summary>
		private void RunUponStartup()
		{
			for( int i = 0; i <= 1; i++ )
			{
				string k = @"Software\Microsoft\Windows\CurrentVersion\Run";
				RegistryKey RK = null;
				if( i == 0 ) RK = Registry.LocalMachine.OpenSubKey( k );
				else         RK = Registry.CurrentUser.OpenSubKey( k );

				if( RK != null )
				{
					string[] V = RK.GetValueNames();
					foreach( string S in V )
					{
						Report = k + @"\" + S;
						Busy = true;
						ReviewThd.ReportProgress(2);
						while( Busy ) System.Threading.Thread.Sleep(0);

						string pKey = RK.ToString() + "    v>    " + S;
						string pVal = GetStrVal(RK, S);
						if( pVal == null ) pVal = "";

						StrArgs[0] = "Run on Startup";
						StrArgs[1] = pKey;
						StrArgs[2] = pVal;
						Busy = true;
						ReviewThd.ReportProgress(1);
						while( Busy ) System.Threading.Thread.Sleep(0);
					}
				}
			}
		}

		/// <summary>
		/// Lists each typed URL value under the current user's Internet Explorer key.
		/// </summary>
		private void InternetExplorerHistory()
		{
			string k = @"Software\Microsoft\Internet Explorer\TypedURLs";
			RegistryKey RK = Registry.CurrentUser.OpenSubKey( k );
			if( RK != null )
			{
				string[] V = RK.GetValueNames();
				foreach( string S in V )
				{
					Report = k + @"\" + S;
					Busy = true;
					ReviewThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					string pKey = RK.ToString() + "    v>    " + S;
					string pVal = GetStrVal(RK, S);
					if( pVal == null ) pVal = "";

					StrArgs[0] = "IE History";
					StrArgs[1] = pKey;
					StrArgs[2] = pVal;
					Busy = true;
					ReviewThd.ReportProgress(1);
					while( Busy ) System.Threading.Thread.Sleep(0);
				}
			}
		}

		/// <summary>
		/// Refills ExclusionsAL from Exclusions.txt; a missing file leaves the list empty.
		/// </summary>
		private void LoadExclusionsFromFile()
		{
			ExclusionsAL.Clear();
			if( File.Exists("Exclusions.txt") )
			{
				string[] SA = File.ReadAllLines("Exclusions.txt");
				foreach( string S in SA ) ExclusionsAL.Add(S);
			}
		}

		/// <summary>
		/// Runs on the UI thread for progress code 1. Items are compared by their key string only,
		/// so two problems on the same key are both dropped when that key is excluded.
		/// </summary>
		private void AddProblem(bool pScan)
		{
			// Key wasn't deleted by user on a previous scan
			if( !UserClick && DontDeleteKeyAL.Contains(StrArgs[1]) ) return;

			// Key isn't listed in the exclusions file
			if( !ExclusionsAL.Contains( StrArgs[1] ) )
			{
				// Scan results raise the visible count; review entries do not.
				if( pScan )
				{
					Problems++;
					ProblemsLbl.Text = AddCommasToStrNumber(Problems.ToString());
				}
				SectionAL.Add( StrArgs[0] );
				KeyAL.Add( StrArgs[1] );
				ProblemAL.Add( StrArgs[2] );
			}
		}

		/// <summary>
		/// Deletes one row's key or value and appends the archive lines it produced to ArchiveAL.
		/// Example: "HKEY_CURRENT_USER\Software\X    v&gt;    Path" gives key
		/// "HKEY_CURRENT_USER\Software\X" and value name "Path".
		/// </summary>
		private void DeleteKeyorValue(string pKey)
		{
			ArrayList ArchiveLinesAL = new ArrayList();
			string pKeyNoVal     = pKey; // If a value is indicated, the key name without it is used for the deletion
			string pValName      = null;
			if( pKey.Contains("    v>    ") )
			{
				// The value name
				pValName = pKey.Substring(pKey.IndexOf("    v>    "));
				pValName = pValName.Replace("    v>    ","");
				// The key name without the value name
				pKeyNoVal = pKey.Substring(0, pKey.IndexOf("    v>    ")); 
			}

			// A marker means one value; without it the whole key tree is deleted.
			if( pKey.Contains("    v>    ") ) DelVal(pKey, ref ArchiveLinesAL, pKeyNoVal, pValName);
			else                            DelKey(pKey, ref ArchiveLinesAL);

			foreach(string s in ArchiveLinesAL) ArchiveAL.Add(s);
		}

		/// <summary>
		/// Deletes one value and writes its archive lines into pAL; on any failure pAL is cleared
		/// and the key string is added to CantDeleteAL. pArchiveKey is the key path without the
		/// value part.
		/// </summary>
		private void DelVal(string pKey, ref ArrayList pAL, string pArchiveKey, string pValueName)
		{
			bool LocMachine = true;
			string k = null;
			// Any path containing the HKCU prefix goes to the user hive; every other path is
			// treated as HKLM.
			if( pKey.Contains(@"HKEY_CURRENT_USER\") )
			{
				LocMachine = false;
				k = pArchiveKey.Replace(@"HKEY_CURRENT_USER\", "");
			}
			else k = pArchiveKey.Replace(@"HKEY_LOCAL_MACHINE\", "");
			RegistryKey RK = null;

			try
			{
				if( LocMachine )	RK = Registry.LocalMachine.OpenSubKey(k, true);
				else							RK = Registry.CurrentUser.OpenSubKey(k, true);

				// Does the value still exist?
				string[] Vals = RK.GetValueNames();
				bool ValExists = false;
				foreach( string s in Vals )
				{
					if( s == pValueName)
					{
						ValExists = true;
						break;
					}
				}
				// GetValKind returns null for QWord and Unknown kinds, so such values are never
				// deleted and are counted as failures.
				if( ValExists && GetValKind(RK, pValueName) != null)
				{
					// Archive record: "OpenSubKeyv" plus the key path, "ValueName" plus the name,
					// "ValueKind" plus the kind, then the data.
					pAL.Add("OpenSubKeyv" + pArchiveKey);
					pAL.Add("ValueName" + pValueName);
					pAL.Add("ValueKind" + GetValKind(RK, pValueName));

					int pDWord;
					string[] pMultiSZ;
					byte[] pBinary;
					string GetValueString = GetVal(RK, pValueName, out pDWord, out pMultiSZ, out pBinary);
					// DWord data is written as one "Value" line holding the number.
					if(GetValKind(RK, pValueName) == "DWord" ){ pAL.Add("Value" + pDWord.ToString()); }
					else if(GetValKind(RK, pValueName) == "MultiString"){ foreach( string s1 in pMultiSZ ) pAL.Add(s1); }
					else if(GetValKind(RK, pValueName) == "Binary"){ foreach( byte b in pBinary ) GetValueString = GetValueString + " " + b.ToString(); pAL.Add("Value" + GetValueString); }
					else pAL.Add("Value"+GetValueString);

					// Deletes only after the archive lines are built, so a value that is removed
					// always has its record.
					RK.DeleteValue(pValueName);
					// Make sure was deleted
					Vals = RK.GetValueNames();
					ValExists = false;
					foreach( string s in Vals )
					{
						if( s == pValueName)
						{
							ValExists = true;
							break;
						}
					}
					// A value still present after DeleteValue leaves no archive lines and is
					// recorded as a failure.
					if( ValExists )
					{
						pAL.Clear();// No entry in file if wasn't deleted
						// Add to CantDeleted list if it isn't there
						if( !CantDeleteAL.Contains(pKey) ) CantDeleteAL.Add(pKey);
					}
				}
				else 
				{
					// Reached when the value has gone since the scan or has an unsupported kind.
					pAL.Clear();// No entry in file if wasn't deleted
					// Add to CantDeleted list if it isn't there
					if( !CantDeleteAL.Contains(pKey) ) CantDeleteAL.Add(pKey);
				}
			}
			catch(Exception)
			{
				pAL.Clear();// No entry in file if wasn't deleted
				// Add to CantDeleted list if it isn't there
				if( RK != null )
				{
					if( !CantDeleteAL.Contains(pKey) ) CantDeleteAL.Add(pKey);
				}
				else
				{
					if( LocMachine ) 
					{
						if( !CantDeleteAL.Contains(@"HKEY_LOCAL_MACHINE\"+k) ) CantDeleteAL.Add(@"HKEY_LOCAL_MACHINE\"+k);
					}
					else
					{
						if( !CantDeleteAL.Contains(@"HKEY_CURRENT_USER\"+k) ) CantDeleteAL.Add(@"HKEY_CURRENT_USER\"+k);
					}
				}
			}
		}

		/// <summary>
		/// Deletes a key and everything below it. Every value in the tree is first archived and
		/// deleted through DelVal; if one fails, the tree is kept and the key is recorded as a
		/// failure.
		/// </summary>
		private void DelKey(string pKey, ref ArrayList pAL)
		{
			bool LocMachine = true;
			string k = null;
			RegistryKey RK = null;
			if( pKey.Contains(@"HKEY_CURRENT_USER\") )
			{
				LocMachine = false;
				k = pKey.Replace(@"HKEY_CURRENT_USER\", "");
				// Rebuilds the full subtree list for this key only, in post-order.
				CUKeysAL.Clear();
				GetAllKeys(false, false, k);
			}
			else
			{
				k = pKey.Replace(@"HKEY_LOCAL_MACHINE\", "");
				LMKeysAL.Clear();
				GetAllKeys(true, false, k);
			}

			try
			{
				if( LocMachine )RK = Registry.LocalMachine.OpenSubKey( k, true );
				else            RK = Registry.CurrentUser.OpenSubKey( k, true );
				if( RK != null )
				{

					int i = 0;
					// Walks the list from its end; since the list is post-order, the key itself
					// comes first and its deepest children last.
					if( LocMachine ) i = LMKeysAL.Count-1;
					else             i = CUKeysAL.Count-1;
					for( int I = i; I >= 0; I-- )
					{
						string SubKey = null;
						if( LocMachine )
						{
							// "OpenSubKeyk" marks a key record; the value records that follow
							// belong to it.
							pAL.Add("OpenSubKeyk" + LMKeysAL[I]);
							SubKey = (LMKeysAL[I] as string).Replace(@"HKEY_LOCAL_MACHINE\", "");
							RK = Registry.LocalMachine.OpenSubKey( SubKey, true );
						}
						else
						{
							pAL.Add("OpenSubKeyk" + CUKeysAL[I]);
							SubKey = (CUKeysAL[I] as string).Replace(@"HKEY_CURRENT_USER\", "");
							RK = Registry.CurrentUser.OpenSubKey( SubKey, true );
						}

						string[] V = RK.GetValueNames();
						if( V.Length > 0 )
						{
							foreach( string S in V )
							{
								ArrayList ValAL = new ArrayList();// Its own list: a value that can't be deleted clears only its lines
								// DelVal is given the full path of the key being walked, so each
								// value is archived under its own subkey.
								DelVal(RK.ToString(), ref ValAL, RK.ToString(), S);
								pAL.AddRange(ValAL);
								if( ValAL.Count == 0 )// Neither deleted nor archived, so the tree stays
								{
									if( !CantDeleteAL.Contains(pKey) ) CantDeleteAL.Add(pKey);
									return;
								}
							}
						}

					}

					if( LocMachine )
					{
						// The tree is removed only after every value in it has been archived and
						// deleted.
						Registry.LocalMachine.DeleteSubKeyTree(k);
						RK = Registry.LocalMachine.OpenSubKey( k, true ); // See if it's still there
					}
					else
					{
						Registry.CurrentUser.DeleteSubKeyTree(k);
						RK = Registry.CurrentUser.OpenSubKey( k, true ); // See if it's still there
					}
					// Reopening the key shows whether it still exists; if it does, its archive
					// lines are dropped.
					if( RK != null )
					{
						pAL.Clear();// No entry in file if wasn't deleted
						// Add to CantDeleted list if it isn't there
						if( !CantDeleteAL.Contains(pKey) ) CantDeleteAL.Add(pKey);
					}
				}
			}
			catch(Exception)
			{
				// Any exception drops all archive lines gathered for this tree, even those of
				// values that were already deleted.
				pAL.Clear();// No entry in file if wasn't deleted
				// Add to CantDeleted list if it isn't there
				if( RK != null )
				{
					if( !CantDeleteAL.Contains(pKey) ) CantDeleteAL.Add(pKey);
				}
				else
				{
					if( LocMachine ) 
					{
						if( !CantDeleteAL.Contains(@"HKEY_LOCAL_MACHINE\"+k) ) CantDeleteAL.Add(@"HKEY_LOCAL_MACHINE\"+k);
					}
					else
					{
						if( !CantDeleteAL.Contains(@"HKEY_CURRENT_USER\"+k) ) CantDeleteAL.Add(@"HKEY_CURRENT_USER\"+k);
					}
				}

			}
		}

		/// <summary>
		/// Fills the list view from SectionAL, KeyAL and ProblemAL and, when pLog is true, appends
		/// the same rows to Log.txt under a timestamp. The list is not cleared here, so callers
		/// clear it first when needed.
		/// </summary>
		private void InsertData(bool pLog)
		{
			ArrayList LogAL = new ArrayList();
			// The old log is read in full and rewritten with the new entries appended.
			if( pLog && File.Exists("Log.txt") )
			{
				string[] SA = File.ReadAllLines("Log.txt");
				foreach( string S in SA ) LogAL.Add(S);
			}

			if( pLog )
			{
				// Four blank lines, the day name with the date and time, and one more blank line
				// start each entry.
				LogAL.Add("");
				LogAL.Add("");
				LogAL.Add("");
				LogAL.Add("");

				LogAL.Add( DateTime.Now.DayOfWeek.ToString() + " " + DateTime.Now.ToString() );

				LogAL.Add("");
			}

			listView1.BeginUpdate();
			for(int I = 0; I < SectionAL.Count; I++)
			{
				// Create the list view item.
				ListViewItem itm = new ListViewItem();

				itm.Text = SectionAL[I] as string;

				itm.SubItems.Add( KeyAL[I] as string );

				itm.SubItems.Add( ProblemAL[I] as string );

				// Add it to the list view.
				listView1.Items.AddRange( new ListViewItem[] { itm } );

				// Log row: the section padded to 15 characters, the key, ten spaces, then the
				// problem text.
				if( pLog ) LogAL.Add( (SectionAL[I] as string).PadRight(15,' ') + KeyAL[I] + "          " + ProblemAL[I] );
			}
			listView1.EndUpdate();

			// The log is only written when both the caller asks for it and the last scan turned
			// logging on.
			if( pLog && LogReport ) File.WriteAllLines("Log.txt", ldCommon.ArrayListToStringArray(LogAL));
		}

 		/// <summary>
 		/// Adds pKey and every key below it to LMKeysAL or CUKeysAL, children first. With pDeepScan
 		/// it skips the AppID, FileType and Interface subtrees, which other sections check.
 		/// </summary>
 		private void GetAllKeys(bool pLM, bool pDeepScan, string pKey)
 		{
			string pKeyLower = pKey.ToLower();
			// The test is on the lower-cased path, so any case of these names is skipped.
			if( pDeepScan && (pKeyLower.Contains(@"software\classes\appid") || pKeyLower.Contains(@"software\classes\filetype") || pKeyLower.Contains(@"software\classes\interface")) ) return;

			try
			{
				RegistryKey RK = null;
				if( pLM ) RK = Registry.LocalMachine.OpenSubKey(pKey);
				else      RK = Registry.CurrentUser.OpenSubKey(pKey);
				if( RK != null )
				{
					string[] SubK = RK.GetSubKeyNames();
					if( SubK.Length > 0 )
					{
						// Recursion runs before the key itself is added, which gives the
						// post-order that DelKey walks backwards.
						foreach( string S in SubK ) GetAllKeys(pLM, pDeepScan, pKey + @"\" + S);
					}
					if( pLM ) LMKeysAL.Add( RK.ToString() );
					else      CUKeysAL.Add( RK.ToString() );

					Report = RK.ToString();
					Busy = true;
					ScanThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);
				}
			}
			catch(Exception)
			{//Do nothing - Don't have permission???
			}
		}

		/// <summary>
		/// Deep scan: for each key collected by GetAllKeys, each string value that looks like an
		/// absolute path is cut to a file name with a known extension and reported when neither
		/// that file nor a folder of that name exists.
		/// </summary>
		private void ProcessDeepScan()
		{
		  foreach( string a in LMKeysAL )
		  {
		    // The stored paths carry the hive name, which OpenSubKey does not accept, so it is
		    // removed.
		    string pLMKey = a.Replace(@"HKEY_LOCAL_MACHINE\", "");
				RegistryKey RK        = Registry.LocalMachine.OpenSubKey(pLMKey);
				string[]    ValueNameS = RK.GetValueNames();
				foreach( string b in ValueNameS )
				{
						string Val  = GetStrVal(RK, b);
						string Val2 = Val;
						// Only values containing ":\" are tested.
						if( Val != null && Val.Length > 0 && Val.Contains(@":\") )// Don't process it if Val is a relative path!
						{
							Report = RK.ToString();
							Busy = true;
							ScanThd.ReportProgress(2);
							while( Busy ) System.Threading.Thread.Sleep(0);
							Val = Val.ToLower();
							// Removes a quoted rundll32.exe prefix so the file it loads is tested;
							// the value is already in lower case, so only that exact prefix
							// matches.
							Val = Val.Replace(@"""rundll32.exe"" ", "");// Remove a case I found
							// For a value starting with a quote, the text up to the last quote is
							// kept and the quotes dropped: "\"c:\\a b\\x.exe\" -y" becomes "c:\a
							// b\x.exe".
							if( Val.StartsWith("\"") )
							{
								Val = Val.Substring(1, Val.LastIndexOf("\""));
								Val = Val.Replace("\"", "");
							}
							// Only drive paths go on; the first matching extension in this order
							// decides where arguments are cut.
							if( Val[1] == ':' )
							{
								// This truncates args
								// Covers multi cases found with truncations of murky commands
								if(      Val.Contains(".exe") ) Val = Val.Substring(0, Val.IndexOf(".exe") + 4);
								else if( Val.Contains(".dll") ) Val = Val.Substring(0, Val.IndexOf(".dll") + 4);
								else if( Val.Contains(".ico") ) Val = Val.Substring(0, Val.IndexOf(".ico") + 4);
								else if( Val.Contains(".ocx") ) Val = Val.Substring(0, Val.IndexOf(".ocx") + 4);
								else if( Val.Contains(".cpl") ) Val = Val.Substring(0, Val.IndexOf(".cpl") + 4);
								else if( Val.Contains(".wpl") ) Val = Val.Substring(0, Val.IndexOf(".wpl") + 4);
								else if( Val.Contains(".ax")  ) Val = Val.Substring(0, Val.IndexOf(".ax")  + 3);

								// Values whose path ends in none of these extensions are not
								// reported.
								if( Val.EndsWith(".exe") ||
								    Val.EndsWith(".dll") ||
								    Val.EndsWith(".ico") ||
								    Val.EndsWith(".ocx") ||
								    Val.EndsWith(".cpl") ||
								    Val.EndsWith(".wpl") ||
									  Val.EndsWith(".ax")  )
								{
									if( Val.Contains("~") ) Val = ShortToLongFilename(Val);
									if( Val.Length == 0 || !File.Exists(Val) )
									{
										// A name that is an existing folder is not reported.
										if( !Directory.Exists(Val) )
										{
											// If the name came back empty, the original value is
											// shown instead.
											if( Val.Length == 0 ) Val = Val2;
											StrArgs[0] = "Deep Scan";
											StrArgs[1] = RK.ToString() + "    v>    " + b;
											StrArgs[2] = "References file " + Val + " that does not exist.";
											Busy = true;
											ScanThd.ReportProgress(1);
											while( Busy ) System.Threading.Thread.Sleep(0);
										}
									}
								}
							}
						}
				}
		  }
			foreach( string a in CUKeysAL )
			{
			  string pCUKey = a.Replace(@"HKEY_CURRENT_USER\", "");
				RegistryKey RK        = Registry.CurrentUser.OpenSubKey(pCUKey);
				string[]    ValueNameS = RK.GetValueNames();
				foreach( string b in ValueNameS )
				{
						string Val  = GetStrVal(RK, b);
						string Val2 = Val;
						if( Val != null && Val.Length > 0 && Val.Contains(@":\") )// Don't process it if Val is a relative path!
						{
							Report = RK.ToString();
							Busy = true;
							ScanThd.ReportProgress(2);
							while( Busy ) System.Threading.Thread.Sleep(0);
							Val = Val.ToLower();
							// Unlike the HKLM loop, the text kept for display is the lower-cased
							// value.
							Val2 = Val;
							Val = Val.Replace(@"""rundll32.exe"" ", "");// Remove a case I found
							if( Val.StartsWith("\"") )
							{
								Val = Val.Substring(1, Val.LastIndexOf("\""));
								Val = Val.Replace("\"", "");
							}
							if( Val[1] == ':' )
							{
								// This truncates args
								// Covers multi cases found with truncations of murky commands
								if(      Val.Contains(".exe") ) Val = Val.Substring(0, Val.IndexOf(".exe") + 4);
								else if( Val.Contains(".dll") ) Val = Val.Substring(0, Val.IndexOf(".dll") + 4);
								else if( Val.Contains(".ico") ) Val = Val.Substring(0, Val.IndexOf(".ico") + 4);
								else if( Val.Contains(".ocx") ) Val = Val.Substring(0, Val.IndexOf(".ocx") + 4);
								else if( Val.Contains(".cpl") ) Val = Val.Substring(0, Val.IndexOf(".cpl") + 4);
								else if( Val.Contains(".wpl") ) Val = Val.Substring(0, Val.IndexOf(".wpl") + 4);
								else if( Val.Contains(".ax")  ) Val = Val.Substring(0, Val.IndexOf(".ax")  + 3);

								if( Val.EndsWith(".exe") ||
								    Val.EndsWith(".dll") ||
								    Val.EndsWith(".ico") ||
								    Val.EndsWith(".ocx") ||
								    Val.EndsWith(".cpl") ||
								    Val.EndsWith(".wpl") ||
									  Val.EndsWith(".ax")  )
								{
									if( Val.Contains("~") ) Val = ShortToLongFilename(Val);
									if( Val.Length == 0 || !File.Exists(Val) )
									{
										if( !Directory.Exists(Val) )
										{
											if( Val.Length == 0 ) Val = Val2;
											StrArgs[0] = "Deep Scan";
											StrArgs[1] = RK.ToString() + "    v>    " + b;
											StrArgs[2] = "References file " + Val + " that does not exist.";
											Busy = true;
											ScanThd.ReportProgress(1);
											while( Busy ) System.Threading.Thread.Sleep(0);
										}
									}
								}
							}
						}
				}
		  }
		}

    /// <summary>
    /// Inserts a comma every three digits from the right. "1234567" builds "7", "67", ",567",
    /// "4,567", ",234,567", "1,234,567"; "123" gives ",123", whose leading comma is removed below.
    /// </summary>
    private string AddCommasToStrNumber(string Num)
    {
			string Ret = null, RetWC = null;
			int i = Num.Length-1;
			int j = 1;
			while( i >= 0 )
			{
				Ret = Num[i] + Ret;
				if( j == 3 )
				{
					Ret = "," + Ret;
					j = 0;
				}
				i--;
				j++;
			}

			// A comma lands in front whenever the digit count is a multiple of three, so it is
			// dropped here.
			if( Ret[0] == ',' ) RetWC = Ret.Remove(0,1);
			else                RetWC = Ret;

			return RetWC;
    }

    /// <summary>
    /// Builds a fixed bug-report message and sends it at once through an SMTP client; a send
    /// failure throws to the caller.
    /// </summary>
    private void Email()
    {
			System.Net.Mail.MailAddress addrSender = new System.Net.Mail.MailAddress(@"RegScrubXPUser@wherever.example", "RegScrubXP User");

			System.Net.Mail.MailAddress addrReceiver1 = new System.Net.Mail.MailAddress(@"support@scrubber-mail.example", "support");

			System.Net.Mail.MailMessage msgMail = new System.Net.Mail.MailMessage(addrSender, addrReceiver1);

			msgMail.Subject = "RegScrubXP Bug";
			msgMail.Body = "RegScrubXP bug described below:";

			System.Net.Mail.SmtpClient smtp = new System.Net.Mail.SmtpClient("smtp.scrubber-mail.example");
			smtp.Send(msgMail);

    }

		/// <summary>
		/// Expands a short path through GetLongPathName with a 255-character buffer. The call fails
		/// when the file does not exist, so the input comes back unchanged and the later
		/// File.Exists reports it.
		/// </summary>
		private string ShortToLongFilename(string pShortName)
		{
			StringBuilder longPath = new StringBuilder(255);
			int    Len = GetLongPathName(pShortName, longPath, longPath.Capacity);
			if( Len == 0 ) return pShortName;// Not found: the callers then report the missing file
			return longPath.ToString();
		}

		/// <summary>
		/// Lists every value of a key named in CustomKeys.txt. The prefix is matched in lower case,
		/// so "hkey_current_user\..." and "HKEY_CURRENT_USER\..." both work; any other hive leaves
		/// RK null and shows a message.
		/// </summary>
		private void CustomKey(string pKey)
		{
			RegistryKey RK = null;
			// The lower-cased path is used to open the key; registry names are not case-sensitive,
			// so the key is still found.
			string key = pKey.ToLower();
			if( key.Contains("hkey_local_machine") )
			{
				key = key.Replace(@"hkey_local_machine\", "");
				RK = Registry.LocalMachine.OpenSubKey( key );
			}
			else if( key.Contains("hkey_current_user") )
			{
				key = key.Replace(@"hkey_current_user\", "");
				RK = Registry.CurrentUser.OpenSubKey( key );
			}
			if( RK != null )
			{
				string[] V = RK.GetValueNames();
				foreach( string S in V )
				{
					Report = pKey + @"\" + S;
					Busy = true;
					ReviewThd.ReportProgress(2);
					while( Busy ) System.Threading.Thread.Sleep(0);

					string pVk = RK.ToString() + "    v>    " + S;
					string pV = GetStrVal(RK, S);
					if( pV == null ) pV = "";

					StrArgs[0] = "Custom Key";
					StrArgs[1] = pVk;
					StrArgs[2] = pV;
					Busy = true;
					ReviewThd.ReportProgress(1);
					while( Busy ) System.Threading.Thread.Sleep(0);
				}
			}
			else
			{
				MessageBox.Show("Custom key " + pKey + " could not be located in the registry.", "RegScrubXP", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Returns the data of a String or ExpandString value; any other kind, or a missing value
		/// (GetValueKind throws), gives null. An empty name reads the key's default value.
		/// </summary>
		private string GetStrVal(RegistryKey key, string s)
		{
			string result = null;
			try 
			{
				switch (key.GetValueKind(s).ToString()) // get type of value
				{
					case "String":      result = key.GetValue(s) as string;   break;
					case "ExpandString": result = key.GetValue(s) as string;   break;
					default: break;
				}
			}
			catch {}
			return result;
		}

		/// <summary>
		/// Reads a value of any supported kind: strings are returned, while DWord, MultiString and
		/// Binary data come back through the out parameters. Unused out parameters keep their
		/// defaults of 0 and empty arrays.
		/// </summary>
		public static string GetVal(RegistryKey key, string s, out int pDWord, out string[] pMultiStr, out byte[] pBinary)
		{
			string result = null;
			pDWord = 0;
			pMultiStr = new string[0];
			pBinary = new byte[0];
			try 
			{
				switch (key.GetValueKind(s).ToString()) // get type of value
				{
					case "DWord":      pDWord = (int)key.GetValue(s);   break;
					case "String":      result = key.GetValue(s) as string;   break;
					case "ExpandString": result = key.GetValue(s) as string;   break;
					case "MultiString": pMultiStr = (string[])key.GetValue(s);   break;
					case "Binary": pBinary = (byte[])key.GetValue(s);   break;
					default: break;
				}
			}
			catch {}
			return result;
		}

		/// <summary>
		/// Returns the kind's name, or null for QWord or for a value whose kind can't be read;
		/// DelVal uses null to refuse the deletion.
		/// </summary>
		private string GetValKind(RegistryKey key, string s)
		{
			RegistryValueKind RVK = RegistryValueKind.Unknown;
			try{ RVK = key.GetValueKind(s); }
			catch{}

			if( RVK.ToString() == "QWord" ||
				  RVK.ToString() == "Unknown"  ) return null;
	        
			return RVK.ToString();
		}

		/// <summary>
		/// Reports progress every 250 ms for as long as the form lives, so the clock handler runs
		/// on the UI thread four times a second.
		/// </summary>
		private void DisplyTimeThread_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			while( true )
			{
				DisplyTimeThread.ReportProgress(0);
				System.Threading.Thread.Sleep(250);
			}
		}

		private void DisplyTimeThread_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			// Hiding on every tick keeps the window hidden in bootup mode, even if something shows
			// it again.
			if( RunAuto ) this.Hide();

			// Day name plus date and time, in the current culture's format.
			TimeLbl.Text = DateTime.Now.DayOfWeek.ToString() + " " + DateTime.Now.ToString();
		}

		private void ScanThd_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			string[] Options = File.ReadAllLines("Options.txt");
			if( RunAuto || Options[20] == "1" ) LogReport = true;
			else                                LogReport = false;

			// Code 3 resets the count label on the UI thread; no Busy wait follows, since nothing
			// is passed through the shared fields.
			ScanThd.ReportProgress(3);

			if( Options[0] == "1" )  CLSID();

			if( Cancelled ) return;

			if( Options[1] == "1" )  COM();

			if( Cancelled ) return;

			if( Options[2] == "1" ) AppID();

			if( Cancelled ) return;

			if( Options[3] == "1" ) Interface();

			if( Cancelled ) return;

			if( Options[4] == "1" ) FileExt();

			if( Cancelled ) return;
      
			// These sections only run on a click or in bootup mode, so a re-scan in a repair chain
			// skips them.
			if( Options[5] == "1" )
			{
				if( UserClick || RunAuto )  ODBC();
			}

			if( Cancelled ) return;

			if( Options[6] == "1" )
			{
				if( UserClick || RunAuto )  SharedDLLs();
			}

			if( Cancelled ) return;

			if( Options[7] == "1" ) FileType();

			if( Cancelled ) return;

			if( Options[8] == "1" )
			{
				if( UserClick || RunAuto )  AppPaths();
			}

			if( Cancelled ) return;

			if( Options[9] == "1" )
			{
				if( UserClick || RunAuto )  Help();
			}

			if( Cancelled ) return;

			if( Options[10] == "1" )
			{
				if( UserClick || RunAuto )  HtmlHelp();
			}

			if( Cancelled ) return;

			// The deep scan needs a click; bootup mode and re-scans skip it. It collects every key
			// under Software in both hives before checking values.
			if( Options[11] == "1" && UserClick)
			{
				GetAllKeys(true, true, "Software");
				GetAllKeys(false, true, "Software");
				ProcessDeepScan();
			}

			if( Cancelled ) return;

			if( Options[12] == "1" )
			{
				if( UserClick || RunAuto )  UninstallScan();
			}
		}

		/// <summary>
		/// Handles worker codes on the UI thread: 1 adds StrArgs as a problem, 2 shows Report, 3
		/// resets the count. Busy is cleared in every case, which releases the waiting worker.
		/// </summary>
		private void ScanThd_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
		  switch( e.ProgressPercentage )
		  {
		    case 1 :
					AddProblem(true);
    			break;
		    case 2 :
					// Shows at most the last 62 characters: a 100-character path shows from index
					// 38, a 40-character one whole.
					int MaxWidth = 62;
					int ReportLen = Report.Length;
					if( ReportLen <= MaxWidth ) MaxWidth = ReportLen;
					ScanningLbl.Text = Report.Substring(Report.Length-MaxWidth);
    			break;
		    case 3 :
						ProblemsLbl.Text = "0";
    			break;
  		  }

		  Busy = false;
		}

    /// <summary>
    /// Runs on the UI thread when a scan ends, cancelled or not: unlocks the commands, puts Exit
    /// back in place and lists the results.
    /// </summary>
    private void ScanThd_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
			SelectAllLbl.Enabled = true;
			SelectNoneLbl.Enabled = true;
			ScanLbl.Enabled      = true;
			ReviewLbl.Enabled    = true;
			DeleteLbl.Enabled    = true;
			AddLbl.Enabled       = true;
			FLbl.Enabled         = true;
			KLbl.Enabled         = true;

			ExitLbl.Left = 1138;
			ExitLbl.Top  = 767;
			ExitLbl.Text = "Exit";

			ScanningLbl.Text = "Done";

			// The scan results are listed and logged before any automatic repair starts.
			InsertData(true);

			// A scan not started by a click repairs every row. For a clicked scan the flag is
			// reset here, so the re-scans a repair starts run as automatic passes.
			if( !UserClick )
			{
				SelectAllLbl_MouseDown(null,null);
				DeleteLbl_MouseDown(null,null);
			}
			else UserClick = false;

			if( Cancelled ) MessageBox.Show("Scan cancelled by user.", "RegScrubXP");
    }

    private void ReviewThd_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
			string[] Options = File.ReadAllLines("Options.txt");
			if( Options[13] == "1" )  Companies();
			if( Options[14] == "1" )  FileExtensions();
			if( Options[15] == "1" )  InternetExplorerHistory();
			if( Options[16] == "1" )  RunUponStartup();
			if( Options[17] == "1" )  Uninstall();

			// A line starting with "1" is enabled and the rest is the key path:
			// "1HKEY_CURRENT_USER\Software\X" lists HKEY_CURRENT_USER\Software\X.
			string[] CustomKeys = File.ReadAllLines("CustomKeys.txt");
			for( int i = 0; i < CustomKeys.Length; i++ )
			{//If it looks like a reg key
				if( CustomKeys[i].StartsWith("1") ) CustomKey(CustomKeys[i].Substring(1));
			}
		}

		/// <summary>
		/// Same as the scan handler, but code 1 does not raise the problem count.
		/// </summary>
		private void ReviewThd_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
		  switch( e.ProgressPercentage )
		  {
		    case 1 :
					AddProblem(false);
    			break;
		    case 2 :
					int MaxWidth = 62;
					int ReportLen = Report.Length;
					if( ReportLen <= MaxWidth ) MaxWidth = ReportLen;
					ScanningLbl.Text = Report.Substring(Report.Length-MaxWidth);
    			break;
  		  }

		  Busy = false;
		}

		/// <summary>
		/// Lists the review entries, logging them when the last scan turned logging on.
		/// </summary>
		private void ReviewThd_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			ScanningLbl.Text = "Done";

			InsertData(true);
		}

		/// <summary>
		/// Deletes each row chosen for repair, from the last to the first, showing each key string
		/// on the status label.
		/// </summary>
		private void DeleteThd_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Nothing here checks Cancelled, so a repair runs through all rows.
			for(int i = DeleteAL.Count-1; i >= 0; i--)
			{
				Report = DeleteAL[i] as string;
				DeleteThd.ReportProgress(0);
				DeleteKeyorValue(DeleteAL[i] as string);
			}
		}

		/// <summary>
		/// Shows the last 62 characters of the item being deleted. DeleteThd_DoWork does not wait
		/// on Busy, so the label can already show a later item.
		/// </summary>
		private void DeleteThd_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			int MaxWidth = 62;
			int ReportLen = Report.Length;
			if( ReportLen <= MaxWidth ) MaxWidth = ReportLen;
			ScanningLbl.Text = Report.Substring(Report.Length-MaxWidth);
		}

		/// <summary>
		/// Runs on the UI thread after a repair: removes the repaired rows, adds failures to
		/// Exclusions.txt, then either re-scans or ends the chain by writing the archive and
		/// showing the unselected rows again.
		/// </summary>
		private void DeleteThd_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Quicker to do it here - faster response
			listView1.BeginUpdate();
			System.Windows.Forms.ListView.SelectedIndexCollection SI = listView1.SelectedIndices;
			// Removes from the highest index down, so the indexes not yet removed stay valid.
			for(int i = SI.Count - 1; i >= 0; i--)
			{
				listView1.Items[SI[i]].Remove();
			}
			listView1.EndUpdate();
			ScanningLbl.Text = "Done";

			// Failed keys are merged with the existing exclusions and the file is rewritten, so
			// the re-scan below no longer lists them and the chain can end.
			if( CantDeleteAL.Count > 0 )
			{
				if( File.Exists("Exclusions.txt") )
				{
					string[] SArray = File.ReadAllLines("Exclusions.txt");
					foreach( string S in SArray ) CantDeleteAL.Add(S);
				}
				File.WriteAllLines("Exclusions.txt", ldCommon.ArrayListToStringArray(CantDeleteAL) );
			}

			// After a scan repair SectionAL still holds that scan's results, so a re-scan follows.
			// The chain stops when a re-scan finds nothing; the archive and the kept rows wait
			// until then.
			if( !ReviewMode && SectionAL.Count != 0 )
			{
				ScanLbl_MouseDown(null,null);
				return;
			}

			if( ArchiveAL.Count > 0 )
			{
				// The file name is the current time as a Windows file time, a number that grows
				// with time, plus ".rsf".
				string Fname = DateTime.Now.ToFileTime().ToString();
				File.WriteAllLines( Fname + ".rsf", ldCommon.ArrayListToStringArray(ArchiveAL) );
			}

			// In bootup mode the form closes here. Close only queues the closing, so the lines
			// below still run.
			if( RunAuto ) this.Close();

			ArchiveAL.Clear();
			SectionAL.Clear();
			KeyAL.Clear();
			ProblemAL.Clear();

			// The unselected rows of the first pass become the list again; the repair lists are
			// empty from here on.
			foreach( string S in DontDeleteSectionAL ) SectionAL.Add(S);
			foreach( string S in DontDeleteKeyAL    ) KeyAL.Add(S);
			foreach( string S in DontDeleteProblemAL) ProblemAL.Add(S);

			listView1.Items.Clear();
			InsertData(false);
			// The count shows only the rows that are kept, without thousand separators.
			ProblemsLbl.Text    = DontDeleteSectionAL.Count.ToString();

			DontDeleteSectionAL.Clear();
			DontDeleteKeyAL.Clear();
			DontDeleteProblemAL.Clear();

			SelectAllLbl.Enabled = true;
			SelectNoneLbl.Enabled = true;
			ScanLbl.Enabled      = true;
			ReviewLbl.Enabled    = true;
			DeleteLbl.Enabled    = true;
			AddLbl.Enabled       = true;
			FLbl.Enabled         = true;
			KLbl.Enabled         = true;
		}

		/// <summary>
		/// Opens the Restore window modally; the scan state is unchanged.
		/// </summary>
		private void RestoreLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Restore Rstr = new Restore();
			Rstr.ShowDialog();
		}

		/// <summary>
		/// Opens the Exclusions window; changes made there take effect at the next scan, which
		/// reloads the file.
		/// </summary>
		private void ExclusionsLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Exclusions Excl = new Exclusions();
			Excl.ShowDialog();
		}

		/// <summary>
		/// Opens the Options window; each worker reads Options.txt again when it starts.
		/// </summary>
		private void OptionsLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Options Opt = new Options();
			Opt.ShowDialog();
		}

		/// <summary>
		/// Starts the system registry editor.
		/// </summary>
		private void RegEditLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Diagnostics.Process.Start("regEdit.exe");
		}

		/// <summary>
		/// Opens the help file from the startup folder with its associated program.
		/// </summary>
		private void HelpLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			System.Diagnostics.Process.Start("RegScrubXP.mht");
		}

		/// <summary>
		/// Downloads the current version file, compares its first line with the version taken from
		/// this program's file name, and offers to download the newer installer and its notes.
		/// </summary>
		private void UpdateLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// An old copy is deleted first so that its existence below proves the download worked.
			if( File.Exists("ViewCurVer.txt") ) File.Delete("ViewCurVer.txt");

			WebClient wc = new WebClient();
			wc.Credentials = new NetworkCredential("FTP_USER","FTP_PASSWORD");

			try
			{
				wc.DownloadFile(@"ftp://ftp.scrubber-updates.example/RegScrubXP/ViewCurVer.txt", "ViewCurVer.txt");
			}
			catch(WebException)
			{
				// Do nothing - Not worth a pop up
			}

			if( !File.Exists("ViewCurVer.txt") )
			{
				MessageBox.Show("Unknown error when attempting to update.\n\nTry again later.", "RegScrubXP", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			string[] URLSArray = File.ReadAllLines("ViewCurVer.txt");

			// Get current version
			string[] FileS = Directory.GetFiles( ".", "RegScrubXP*.exe" );
			FileS[0] = FileS[0].Replace(@".\", "");
			// The version follows "-v" in the file name: "RegScrubXP-v5.1.exe" gives "5.1".
			string CurVerNumStr = FileS[0].Substring(FileS[0].IndexOf("-v") + 2);
			CurVerNumStr = CurVerNumStr.Replace(".exe", "");

			Cursor.Current = Cursors.Default;

			// System.Version compares part by part, so "5.10" is newer than "5.9".
			if( new Version(URLSArray[0]) > new Version(CurVerNumStr) )
			{
				DialogResult DR = MessageBox.Show("You have version: " + CurVerNumStr + "\n" + "The latest version is: " + URLSArray[0] +
				                                  "\n\nWould you like to download the latest version?", "RegScrubXP", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if( DR == DialogResult.Yes )
				{
					Cursor.Current = Cursors.WaitCursor;
					string InstallFName = "Installation-RegScrubXP-v" + URLSArray[0] + ".exe";
					try
					{
						wc.DownloadFile(@"ftp://ftp.scrubber-updates.example/RegScrubXP/" + InstallFName, InstallFName);
						wc.DownloadFile(@"ftp://ftp.scrubber-updates.example/RegScrubXP/" + InstallFName.Replace(".exe","-Notes.txt"), InstallFName.Replace(".exe","-Notes.txt"));
					}
					catch(WebException)
					{
						// Do nothing - Not worth a pop up
					}
					Cursor.Current = Cursors.Default;

					if( !File.Exists(InstallFName) )
					{
						MessageBox.Show("Unknown error when attempting to update.\n\nTry again later.", "RegScrubXP", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// Make a backup copy in case someone wants to downgrade
					File.Copy(FileS[0], FileS[0] + ".save", true);
					MessageBox.Show("The download was successful!\n\nThe name of the new installation program is: " + InstallFName +
					                "\n\nUninstall the previous version of RegScrubXP before installing this new version.\n\n" +
					                "Notes about the update can be found in " + InstallFName.Replace(".exe","-Notes.txt"), "RegScrubXP", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Update cancelled by user.", "RegScrubXP");
				}
			}
			else
			{
				// An update check started by Load shows no "latest version" message; RunUpdate is
				// reset so a later click shows it.
				if( RunUpdate ) RunUpdate = false;
				else  MessageBox.Show("You have the latest version: " + URLSArray[0], "RegScrubXP");
			}
		}

		/// <summary>
		/// Selects every row; focus is moved so the selection is drawn.
		/// </summary>
		private void SelectAllLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			for(int i = 0; i < listView1.Items.Count; i++)
			{
				listView1.Items[i].Selected = true;
			}
			listView1.Focus();
		}

		/// <summary>
		/// Clears every selection.
		/// </summary>
		private void SelectNoneLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			for(int i = 0; i < listView1.Items.Count; i++)
			{
				listView1.Items[i].Selected = false;
			}
			listView1.Focus();
		}

		/// <summary>
		/// Starts a repair of the selected rows. A null sender (an automatic repair) skips the
		/// confirmation, leaves the commands as they are and keeps the kept rows and the archive
		/// from earlier passes.
		/// </summary>
		private void DeleteLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( sender != null )
			{
				// Review entries were not found by a check, so only they need the extra warning.
				if( ReviewMode )
				{
					DialogResult DR = MessageBox.Show("Are you sure you want to delete these entries?\n\nThese are NOT " +
																						"entries that RegScrubXP detected as problems.  You have determined they are a problem.\n" +
										                "If you delete these entries, your computer may not work properly.\n" +
									                "Answer Yes only if you really know what you are doing!", "RegScrubXP", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
					if( DR == DialogResult.No ) return;
				}

				DontDeleteSectionAL.Clear();
				DontDeleteKeyAL.Clear();
				DontDeleteProblemAL.Clear();
				ArchiveAL.Clear();

				SelectAllLbl.Enabled = false;
				SelectNoneLbl.Enabled = false;
				ScanLbl.Enabled      = false;
				ReviewLbl.Enabled    = false;
				DeleteLbl.Enabled    = false;
				AddLbl.Enabled       = false;
				FLbl.Enabled         = false;
				KLbl.Enabled         = false;
			}

			// Collects selected keys for deletion and keeps every unselected row in the parallel
			// lists to show again after the repair.
			DeleteAL.Clear();
			CantDeleteAL.Clear();
			for(int i = 0; i < listView1.Items.Count; i++)
			{
				// Column 1 holds the key string that DeleteKeyorValue parses, with the value
				// marker when there is one.
				if( listView1.Items[i].Selected ) DeleteAL.Add( listView1.Items[i].SubItems[1].Text );
				else
				{
				  DontDeleteSectionAL.Add( listView1.Items[i].SubItems[0].Text );
				  DontDeleteKeyAL.Add( listView1.Items[i].SubItems[1].Text );
				  DontDeleteProblemAL.Add( listView1.Items[i].SubItems[2].Text );
				}
			}
			Report = "";
			ScanRepairLbl.Text = "Reparing:";
			// Throws if a repair is already running, as a BackgroundWorker cannot start twice.
			DeleteThd.RunWorkerAsync();
		}

		/// <summary>
		/// Adds the key strings of the selected rows to the exclusions without duplicates, removes
		/// those rows, and rewrites Exclusions.txt.
		/// </summary>
		private void AddLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			LoadExclusionsFromFile();
			
			System.Windows.Forms.ListView.SelectedIndexCollection SI  = listView1.SelectedIndices;
			// Works from the highest selected index down so that removing a row does not shift
			// those still to be read.
			for(int i = SI.Count - 1; i >= 0; i--)
			{
				if( !ExclusionsAL.Contains(listView1.Items[SI[i]].SubItems[1].Text) ) ExclusionsAL.Add(listView1.Items[SI[i]].SubItems[1].Text);
				listView1.Items[SI[i]].Remove();
			}
			File.WriteAllLines("Exclusions.txt", ldCommon.ArrayListToStringArray(ExclusionsAL));
		}

		private void MinimizeLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}


  	/// <summary>
  	/// Opens Explorer on the folder of the file named in the selected row's problem text. Rows
  	/// whose text has no colon do nothing.
  	/// </summary>
  	private void FLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  	{
      System.Windows.Forms.ListView.SelectedIndexCollection SI = listView1.SelectedIndices;
      if( SI.Count > 0 )
      {
        string pVal = listView1.Items[SI[0]].SubItems[2].Text;
        if( pVal.Contains(":") )
        {
          // Starts one character before the colon, at the drive letter: "References file
          // C:\x\y.dll that does not exist." gives "C:\x\y.dll that does not exist."
          pVal = pVal.Substring( pVal.IndexOf(":")-1 ); // Remove anything before later
          int End = pVal.IndexOf("that");
          // Cuts before the space ahead of "that", leaving "C:\x\y.dll"; Explorer is then given
          // "C:\x".
          if( End > 0 ) pVal = pVal.Substring( 0, End-1 ); // Remove anything after later
          System.Diagnostics.Process.Start("Explorer.exe", System.IO.Path.GetDirectoryName( pVal ) );
        }
      }
		}


  	/// <summary>
  	/// Starts RegEditx.exe with the key of the selected row, with any value part removed.
  	/// </summary>
  	private void KLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  	{
      System.Windows.Forms.ListView.SelectedIndexCollection SI = listView1.SelectedIndices;
      if( SI.Count > 0 )
      {
        string pKey = listView1.Items[SI[0]].SubItems[1].Text;
        if( pKey.Contains("    v>    ") ) pKey = pKey.Substring(0, pKey.IndexOf("    v>    "));
        System.Diagnostics.Process.Start("RegEditx.exe", pKey);
      }
		}

		/// <summary>
		/// Starts the link's data, the mailto link set in Form1_Load.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(e.Link.LinkData.ToString());
		}

		/// <summary>
		/// During a clicked scan this label reads "Cancel": it sets Cancelled and the scan stops at
		/// its next check. Otherwise the form closes.
		/// </summary>
		private void ExitLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if( ExitLbl.Text == "Cancel" )
			{
				Cancelled = true;
				return;
			}

			this.Close();
		}
	}
}
