/*
 * Works Form1's Options, Exclusions and Restore dialogs as a user would, then checks what they
 * leave in the files and the registry. Labels that open a modal dialog are clicked without
 * waiting. Dialog then waits until the dialog's list holds the expected number of lines, and Ended
 * closes it through a button before anything is read back. The Restore fact first scans and
 * repairs, so that there is an archive to restore.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using RegScrubXP;

namespace ScrubTests
{
	// Start, and the Options, Exclusions and Restore dialogs opened from their labels
	public class FormTests : GuiTest
	{
		[Fact]
		public void StartOpensTheWindowAndTheClockTicks()
		{
			Form1 F = Start();
			// The clock label holds the current year once the clock has ticked.
			Until(() => Text(F, "TimeLbl").Contains(DateTime.Now.Year.ToString()), "the clock");
			Assert.Equal("RegScrubXP - Version 5.1", On(F, () => F.Text));
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			Form1 F = Start();

			// Posted without waiting, and Until then polls until the form is disposed.
			Click(F, "ExitLbl", false);
			Until(() => F.IsDisposed, "Form1 to close");
		}

		[Fact]
		public void OptionsWritesBoxesAndKeysOnOkAndNothingOnCancel()
		{
			// The leading 1 or 0 on each custom key line is its checked state, as the asserts
			// below show.
			File.WriteAllLines("CustomKeys.txt", new[] { "1" + CU + "Kept", "0" + CU + "Skipped" });
			Form1 F = Start();

			Click(F, "OptionsLbl", false);
			Options O = Dialog<Options>("CustomKeysCLB", 2);
			// Matches the default Options.txt that GuiTest writes before each fact.
			Assert.True(On(O, () => Get<CheckBox>(O, "DeepScanCB").Checked && !Get<CheckBox>(O, "UpdateCB").Checked));
			Assert.Equal(new[] { true, false }, On(O, () => new[] { 0, 1 }.Select(i => Get<CheckedListBox>(O, "CustomKeysCLB").GetItemChecked(i)).ToArray()));
			On(O, () => Get<CheckBox>(O, "DeepScanCB").Checked = false);
			On(O, () => Get<CheckedListBox>(O, "CustomKeysCLB").SelectedIndex = 1);
			Click(O, "RemoveBtn");
			// The blank key never reaches the file, while the added key is saved checked, with a
			// leading 1.
			foreach( string K in new[] { "  ", LM + "Added" } )
			{
				On(O, () => Get<TextBox>(O, "KeyTB").Text = K);
				Click(O, "AddBtn");
			}
			Ended(O, () => Get<Button>(O, "OKBtn").PerformClick());

			// Differs from the default only in the twelfth character, the one that clearing
			// DeepScanCB changed.
			Assert.Equal("111111111110111111000", string.Concat(File.ReadAllLines("Options.txt")));
			Assert.Equal(new[] { "1" + CU + "Kept", "1" + LM + "Added" }, File.ReadAllLines("CustomKeys.txt"));

			Click(F, "OptionsLbl", false);
			O = Dialog<Options>("CustomKeysCLB", 2);
			On(O, () => Get<CheckBox>(O, "CLSIDCB").Checked = false);
			On(O, () => Get<TextBox>(O, "KeyTB").Text = LM + "Other");
			Click(O, "AddBtn");
			// Cancel drops both the cleared CLSIDCB and the added key, so both files stay as OK
			// left them.
			Ended(O, () => Get<Button>(O, "CancelBtn").PerformClick());

			Assert.Equal("111111111110111111000", string.Concat(File.ReadAllLines("Options.txt")));
			Assert.Equal(2, File.ReadAllLines("CustomKeys.txt").Length);
		}

		[Fact]
		public void ExclusionsRemovesTheSelectedLinesFromTheFile()
		{
			// A line is either a key alone or a key and a value name joined by the v> marker that
			// the list rows also use.
			File.WriteAllLines("Exclusions.txt", new[] { LM + "A", LM + "B    v>    Val", LM + "C" });
			Form1 F = Start();

			Click(F, "ExclusionsLbl", false);
			Exclusions E = Dialog<Exclusions>("ExclusionsLB", 3);
			On(E, () => Get<ListBox>(E, "ExclusionsLB").SelectedIndex = 1);
			Click(E, "RemoveBtn");
			Ended(E, () => Get<Button>(E, "OKBtn").PerformClick());

			// Only the selected line is removed, and the others keep their order.
			Assert.Equal(new[] { LM + "A", LM + "C" }, File.ReadAllLines("Exclusions.txt"));
		}

		[Fact]
		public void RestorePutsBackTheKeysAndValuesOfARepair()
		{
			// With only the first flag on, the scan lists just this class id's row.
			Options("100000000000000000000");
			string Clsid = LM + @"Classes\CLSID\{11111111-0000-0000-0000-000000000001}";
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			using( RegistryKey K = Key(Clsid) )
			{
				// One value of each kind that RestoreArchive writes by a different branch, so the
				// round trip covers DWord, MultiString, Binary and the parsed-kind path.
				K.SetValue("Exp", @"C:\Exp", RegistryValueKind.ExpandString);
				K.SetValue("Num", 42, RegistryValueKind.DWord);
				K.SetValue("Multi", new[] { "one", "two" }, RegistryValueKind.MultiString);
				K.SetValue("Bin", new byte[] { 1, 2, 250 }, RegistryValueKind.Binary);
			}
			Form1 F = Start();
			Run(F, "ScanLbl");
			Click(F, "SelectAllLbl");
			Run(F, "DeleteLbl");
			Assert.False(Exists(Clsid));

			Click(F, "RestoreLbl", false);
			// One repair makes one archive, which is one line in the list.
			Restore R = Dialog<Restore>("ArchivesLB", 1);
			// With nothing selected, the click only brings up a message, and the key stays
			// deleted.
			Click(R, "RestoreBtn", false);
			Assert.StartsWith("Select", Answer("OK"));
			Assert.False(Exists(Clsid));
			On(R, () => Get<ListBox>(R, "ArchivesLB").SelectedIndex = 0);
			Click(R, "RestoreBtn", false);
			Answer("OK");

			// The default value of the subkey comes back as well.
			Assert.Equal(@"C:\Missing\a.dll", Key(Clsid + @"\InProcServer32").GetValue(""));
			using( RegistryKey K = Key(Clsid) )
			{
				Assert.Equal(RegistryValueKind.ExpandString, K.GetValueKind("Exp"));
				Assert.Equal(@"C:\Exp", K.GetValue("Exp"));
				Assert.Equal(42, K.GetValue("Num"));
				Assert.Equal(new[] { "one", "two" }, K.GetValue("Multi"));
				Assert.Equal(new byte[] { 1, 2, 250 }, K.GetValue("Bin"));
			}
		}
	}
}
