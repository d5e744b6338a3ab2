/*
 * Lists the repair archives, the .rsf files in the current directory, by the local time their
 * names encode, and writes a chosen archive back into the registry line by line. Restore_Load
 * fills ArchivesLB and ArchivesAL together, so a list index is also an index into the paths.
 * RestoreBtn_Click takes the selected index and passes that path to RestoreArchive. RestoreArchive
 * carries the current key, value name and value kind from one line to the next.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;

using DorsaNor.Common;

namespace RegScrubXP
{
	public partial class Restore : System.Windows.Forms.Form
	{
		/// <summary>
		/// Kept in step with ArchivesLB: each path is added right after its list line, so
		/// SelectedIndex picks the archive shown.
		/// </summary>
		ArrayList ArchivesAL = new ArrayList();// The .rsf files, in the order listed

		private System.Windows.Forms.Label ArchivesLbl;
		private System.Windows.Forms.ListBox ArchivesLB;
		private System.Windows.Forms.Button RestoreBtn;
		private System.Windows.Forms.Button CloseBtn;

		public Restore()
		{
			InitializeComponent();
		}

		private void Restore_Load(object sender, System.EventArgs e)
		{
			// Each repair is archived as <FileTime>.rsf
			string[] FileS = Directory.GetFiles(".", "*.rsf");
			// Sorted as strings, which matches time order only while the names have the same
			// number of digits.
			Array.Sort(FileS);
			foreach( string F in FileS )
			{
				long FileTime;
				// A name that is not a whole number is skipped before either list gets an entry,
				// so the two lists stay aligned.
				if( !long.TryParse(Path.GetFileNameWithoutExtension(F), out FileTime) ) continue;

				// Shown as local time in the current culture's format.
				ArchivesLB.Items.Add( DateTime.FromFileTime(FileTime).ToString() );
				ArchivesAL.Add(F);
			}
		}

		private void RestoreBtn_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, and then no archive is touched.
			if( ArchivesLB.SelectedIndex < 0 )
			{
				MessageBox.Show("Select a repair to restore.", "RegScrubXP");
				return;
			}

			RestoreArchive(ArchivesAL[ArchivesLB.SelectedIndex] as string);
			// Shown only if RestoreArchive returns without throwing, since nothing here catches an
			// exception.
			MessageBox.Show("The registry keys and values were restored.", "RegScrubXP");
		}

		// Puts back what DelKey and DelVal archived
		private void RestoreArchive(string pFile)
		{
			// RK is the key opened by the last OpenSubKey line, and each Value line writes with
			// the ValueName and ValueKind read before it. An archive therefore has to open a key
			// before its first value.
			RegistryKey RK = null;
			string ValueName = null;
			string ValueKind = null;
			// Non-null only while the lines of a MultiString are being collected.
			ArrayList MultiStrAL = null;// Lines of a MultiString value, up to the next OpenSubKey

			foreach( string S in File.ReadAllLines(pFile) )
			{
				if( S.StartsWith("OpenSubKey") )
				{
					// A new key ends any MultiString being collected, so that value is written to
					// the previous key before RK changes.
					if( MultiStrAL != null ) RK.SetValue(ValueName, ldCommon.ArrayListToStringArray(MultiStrAL), RegistryValueKind.MultiString);
					MultiStrAL = null;

					// OpenSubKeyk<key> or OpenSubKeyv<key>
					string Key = S.Substring(11);
					// Substring(11) drops the ten letters of OpenSubKey and the k or v after them.
					// For example, OpenSubKeykHKEY_CURRENT_USER\Software\X becomes Software\X
					// under CurrentUser. A key without that prefix goes under LocalMachine, and
					// CreateSubKey creates it if it is missing.
					if( Key.StartsWith(@"HKEY_CURRENT_USER\") ) RK = Registry.CurrentUser.CreateSubKey( Key.Replace(@"HKEY_CURRENT_USER\", "") );
					else                                        RK = Registry.LocalMachine.CreateSubKey( Key.Replace(@"HKEY_LOCAL_MACHINE\", "") );
				}
				else if( MultiStrAL != null ) MultiStrAL.Add(S);
				else if( S.StartsWith("ValueName") ) ValueName = S.Substring(9);
				else if( S.StartsWith("ValueKind") )
				{
					// Substring(9) strips ValueKind. For MultiString, every later line up to the
					// next OpenSubKey or the end of the file becomes one string of the value, even
					// a line that starts with ValueName or Value.
					ValueKind = S.Substring(9);
					if( ValueKind == "MultiString" ) MultiStrAL = new ArrayList();
				}
				else if( S.StartsWith("Value") )
				{
					// Reached only by lines that start with Value but not ValueName or ValueKind,
					// since the branches above take those first. Substring(5) leaves just the
					// data.
					string V = S.Substring(5);
					// DWord data is decimal text, so Value42 writes 42. Kinds other than DWord and
					// Binary fall to the last branch, where the kind name, e.g. ExpandString, is
					// parsed into RegistryValueKind and the data is written as text.
					if( ValueKind == "DWord" ) RK.SetValue(ValueName, Convert.ToInt32(V), RegistryValueKind.DWord);
					else if( ValueKind == "Binary" )
					{
						// " <byte>" for each byte
						string[] ByteS = V.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
						// Each space-separated part is one decimal byte, so Value 1 2 250 gives
						// {1, 2, 250}.
						byte[] Bytes = new byte[ByteS.Length];
						for( int i = 0; i < ByteS.Length; i++ ) Bytes[i] = Convert.ToByte(ByteS[i]);
						RK.SetValue(ValueName, Bytes, RegistryValueKind.Binary);
					}
					else RK.SetValue(ValueName, V, (RegistryValueKind)Enum.Parse(typeof(RegistryValueKind), ValueKind));
				}
			}
			// The end of the file also ends a MultiString, just as an OpenSubKey line does inside
			// the loop.
			if( MultiStrAL != null ) RK.SetValue(ValueName, ldCommon.ArrayListToStringArray(MultiStrAL), RegistryValueKind.MultiString);
		}
	}
}
