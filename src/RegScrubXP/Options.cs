/*
 * Edits two settings files in the working directory. In Options.txt each line is a "1" or "0"
 * matched by position to one check box. In CustomKeys.txt each line is a key prefixed with a "1"
 * or "0" check flag. Load reads both files into the controls, and OK writes both back in the same
 * format. Cancel writes nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RegScrubXP
{
	public partial class Options : System.Windows.Forms.Form
	{
		/// <summary>
		/// The position of each box in this array is its line number in Options.txt.
		/// </summary>
		CheckBox[] OptionsCB;// One for each line of Options.txt

		private System.Windows.Forms.Label ScanSectionsLbl;
		private System.Windows.Forms.Label ReviewSectionsLbl;
		private System.Windows.Forms.Label StartLbl;
		private System.Windows.Forms.Label CustomKeysLbl;
		private System.Windows.Forms.CheckBox CLSIDCB;
		private System.Windows.Forms.CheckBox COMCB;
		private System.Windows.Forms.CheckBox AppIDCB;
		private System.Windows.Forms.CheckBox InterfaceCB;
		private System.Windows.Forms.CheckBox FileExtCB;
		private System.Windows.Forms.CheckBox ODBCCB;
		private System.Windows.Forms.CheckBox SharedDLLsCB;
		private System.Windows.Forms.CheckBox FileTypeCB;
		private System.Windows.Forms.CheckBox AppPathsCB;
		private System.Windows.Forms.CheckBox HelpCB;
		private System.Windows.Forms.CheckBox HtmlHelpCB;
		private System.Windows.Forms.CheckBox DeepScanCB;
		private System.Windows.Forms.CheckBox UninstallScanCB;
		private System.Windows.Forms.CheckBox CompaniesCB;
		private System.Windows.Forms.CheckBox FileExtensionsCB;
		private System.Windows.Forms.CheckBox IEHistoryCB;
		private System.Windows.Forms.CheckBox RunOnStartupCB;
		private System.Windows.Forms.CheckBox UninstallCB;
		private System.Windows.Forms.CheckBox UpdateCB;
		private System.Windows.Forms.CheckBox BootScanCB;
		private System.Windows.Forms.CheckBox BootRepairCB;
		private System.Windows.Forms.CheckedListBox CustomKeysCLB;
		private System.Windows.Forms.TextBox KeyTB;
		private System.Windows.Forms.Button AddBtn;
		private System.Windows.Forms.Button RemoveBtn;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;

		public Options()
		{
			InitializeComponent();

			// The array is built after InitializeComponent, because before that the fields are
			// null. Inserting a box in the middle would shift the meaning of every later line in
			// existing files.
			OptionsCB = new CheckBox[] { CLSIDCB, COMCB, AppIDCB, InterfaceCB, FileExtCB, ODBCCB, SharedDLLsCB, FileTypeCB, AppPathsCB, HelpCB,
			                             HtmlHelpCB, DeepScanCB, UninstallScanCB, CompaniesCB, FileExtensionsCB, IEHistoryCB, RunOnStartupCB,
			                             UninstallCB, UpdateCB, BootScanCB, BootRepairCB };
		}

		private void Options_Load(object sender, System.EventArgs e)
		{
			string[] OptionsSA = File.ReadAllLines("Options.txt");
			// Any line other than exactly "1" leaves its box unchecked. Lines beyond the count of
			// boxes are ignored.
			for( int i = 0; i < OptionsCB.Length; i++ ) OptionsCB[i].Checked = OptionsSA[i] == "1";

			// "1<key>" is reviewed, "0<key>" is kept but skipped
			string[] CustomKeys = File.ReadAllLines("CustomKeys.txt");
			foreach( string S in CustomKeys )
			{
				// The first character is the flag and the rest is the key, so "1Foo" adds "Foo"
				// checked. Lines of one character or none are skipped.
				if( S.Length > 1 ) CustomKeysCLB.Items.Add(S.Substring(1), S.StartsWith("1"));
			}
		}

		private void AddBtn_Click(object sender, System.EventArgs e)
		{
			string Key = KeyTB.Text.Trim();
			// Text that is empty or only whitespace after trimming is ignored.
			if( Key.Length == 0 ) return;

			CustomKeysCLB.Items.Add(Key, true);
			KeyTB.Text = "";
		}

		private void RemoveBtn_Click(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, so the guard skips the removal.
			if( CustomKeysCLB.SelectedIndex >= 0 ) CustomKeysCLB.Items.RemoveAt(CustomKeysCLB.SelectedIndex);
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			string[] OptionsSA = new string[OptionsCB.Length];
			for( int i = 0; i < OptionsCB.Length; i++ ) OptionsSA[i] = OptionsCB[i].Checked ? "1" : "0";
			File.WriteAllLines("Options.txt", OptionsSA);

			string[] CustomKeys = new string[CustomKeysCLB.Items.Count];
			// Each item is written back as its flag followed by its text, the same format
			// Options_Load parses.
			for( int i = 0; i < CustomKeys.Length; i++ ) CustomKeys[i] = (CustomKeysCLB.GetItemChecked(i) ? "1" : "0") + CustomKeysCLB.Items[i];
			File.WriteAllLines("CustomKeys.txt", CustomKeys);
		}
	}
}
