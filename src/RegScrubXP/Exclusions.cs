/*
 * Shows the lines of Exclusions.txt, read from the working directory, in a multi-select list. The
 * user can remove lines, and OK writes the remaining lines back over the file. Cancel closes the
 * dialog without writing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace RegScrubXP
{
	public partial class Exclusions : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox ExclusionsLB;
		private System.Windows.Forms.Button RemoveBtn;
		private System.Windows.Forms.Button OKBtn;
		private System.Windows.Forms.Button CancelBtn;

		public Exclusions()
		{
			InitializeComponent();
		}

		private void Exclusions_Load(object sender, System.EventArgs e)
		{
			// Keys and "key    v>    value" entries that scans leave out
			if( File.Exists("Exclusions.txt") ) ExclusionsLB.Items.AddRange( File.ReadAllLines("Exclusions.txt") );
		}

		private void RemoveBtn_Click(object sender, System.EventArgs e)
		{
			// Indices are removed from the last one down because each removal shifts the later
			// items. For example, with items 1 and 3 selected, 3 goes first, so 1 still points at
			// the right item.
			for( int i = ExclusionsLB.SelectedIndices.Count - 1; i >= 0; i-- ) ExclusionsLB.Items.RemoveAt( ExclusionsLB.SelectedIndices[i] );
		}

		private void OKBtn_Click(object sender, System.EventArgs e)
		{
			string[] Lines = new string[ExclusionsLB.Items.Count];
			ExclusionsLB.Items.CopyTo(Lines, 0);
			File.WriteAllLines("Exclusions.txt", Lines);
		}
	}
}
