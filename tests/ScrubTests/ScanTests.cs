/*
 * Runs Form1's scan, review, repair, select and exclusion labels against a registry seeded with
 * Set and Key, starting from the empty state GuiTest gives each fact. Each fact clicks labels and
 * waits through Idle or a message box answer. It then checks the list rows, the registry, Log.txt,
 * Exclusions.txt or the single .rsf archive a repair writes. Most facts turn on only a few
 * sections through Options so the expected rows stay few. The bootup facts pass true to Start and
 * do no clicking.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using RegScrubXP;

namespace ScrubTests
{
	// Scan, review, repair, select and exclusions through Form1's labels
	public class ScanTests : GuiTest
	{
		/// <summary>
		/// A class id used by most facts; a missing InProcServer32 file under it makes it a CLSID
		/// row.
		/// </summary>
		const string Clsid = LM + @"Classes\CLSID\{11111111-0000-0000-0000-000000000001}";

		/// <summary>
		/// Rows are section|key|problem, so the prefix match tests the section only.
		/// </summary>
		static int Count(string[] Rows, string Section) { return Rows.Count(R => R.StartsWith(Section + "|")); }

		[Fact]
		public void ScanListsTheProblemsOfEachSectionCountsThemAndLogsThem()
		{
			// Every section flag is on, and each Set below breaks exactly one section.
			Options("111111111111111111001");
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			Set(LM + @"Classes\Some.Prog\CLSID", "", "{22222222-0000-0000-0000-000000000001}");
			Set(LM + @"Classes\AppID\{33333333-0000-0000-0000-000000000001}", "AppID", "{33333333-0000-0000-0000-000000000002}");
			Set(LM + @"Classes\Interface\{44444444-0000-0000-0000-000000000001}\ProxyStubClsid32", "", "{44444444-0000-0000-0000-000000000002}");
			// An empty extension key is enough to produce a File Ext row.
			Key(CU + @"Microsoft\Windows\CurrentVersion\Explorer\FileExts\.yyy").Close();
			Set(LM + @"ODBC\ODBCINST.INI\Drv", "Setup", @"C:\Missing\odbc.dll");
			Set(LM + @"Microsoft\Windows\CurrentVersion\SharedDLLs", @"C:\Missing\shared.dll", 1);
			Key(LM + @"Classes\FileType\{66666666-0000-0000-0000-000000000001}").Close();
			Set(LM + @"Microsoft\Windows\CurrentVersion\App Paths\x.exe", "", @"C:\Missing\x.exe");
			Set(LM + @"Microsoft\Windows\Help", "x.hlp", @"C:\Missing\");
			Set(LM + @"Microsoft\Windows\Html Help", "x.chm", @"C:\Missing");
			Set(LM + @"Microsoft\Windows\CurrentVersion\Uninstall\App", "InstallLocation", @"C:\Missing\App");
			Form1 F = Start();

			Run(F, "ScanLbl");

			string[] All = Rows(F);
			foreach( string S in new[] { "CLSID", "COM", "AppID", "Interface", "File Ext", "ODBC", "Shared DLLs", "File Type", "App Paths", "Help", "Html Help", "Uninstall" } )
				Assert.True(Count(All, S) == 1, S + " in " + string.Join("\n", All));
			Assert.Equal(3, Count(All, "Deep Scan"));// The string values naming a .dll or .exe
			// The problems label shows the row count, and the log holds one References line per
			// row.
			Assert.Equal(All.Length.ToString(), Text(F, "ProblemsLbl"));
			Assert.Equal(All.Length, File.ReadAllLines("Log.txt").Count(L => L.Contains("References ")));
		}

		[Fact]
		public void ExitReadsCancelDuringAScanAndCancelsIt()
		{
			// Enough keys that the scan is still running when the next click lands.
			for( int i = 0; i < 300; i++ ) Set(LM + @"Classes\CLSID\{" + i + @"}\InProcServer32", "", @"C:\Missing\a.dll");
			Form1 F = Start();

			Click(F, "ScanLbl");
			// While a scan runs, the Exit label reads Cancel, and a click on it cancels the scan
			// instead of closing.
			Assert.Equal("Cancel", Text(F, "ExitLbl"));
			Click(F, "ExitLbl");

			Assert.Equal("Scan cancelled by user.", Answer("OK"));
			Idle(F);
			// Fewer than all 300 rows shows that the scan stopped early.
			Assert.InRange(Rows(F).Length, 0, 299);
			Assert.Equal("Exit", Text(F, "ExitLbl"));
		}

		[Fact]
		public void RepairAfterACancelledScanReScansInFull()
		{
			Options("110000000000000000000");
			for( int i = 0; i < 300; i++ ) Set(LM + @"Classes\CLSID\{" + i + @"}\InProcServer32", "", @"C:\Missing\a.dll");
			Form1 F = Start();
			Click(F, "ScanLbl");
			// Waits for at least one row, so that there is a key to repair.
			Until(() => On(F, () => Get<int>(F, "Problems")) > 0, "a problem");
			Click(F, "ExitLbl");
			Assert.Equal("Scan cancelled by user.", Answer("OK"));
			Idle(F);
			string Found = Rows(F)[0].Split('|')[1];
			// The text after the last backslash is the found key's braced class id. Some.Prog
			// becomes broken once the repair deletes Found.
			Set(LM + @"Classes\Some.Prog\CLSID", "", Found.Substring(Found.LastIndexOf('\\') + 1));// Broken once Found goes

			Click(F, "SelectAllLbl");
			Run(F, "DeleteLbl");

			// The repair re-scans in full despite the cancelled scan. It finds and deletes
			// Some.Prog, raises no message box and leaves no rows.
			Assert.DoesNotContain(OpenForms(), B => B.GetType().Name == "MessageBoxForm");
			Assert.False(Exists(LM + @"Classes\Some.Prog"));
			Assert.Empty(Rows(F));
		}

		[Fact]
		public void ReviewListsEachSectionAndTheCheckedCustomKeys()
		{
			Set(LM + @"Vendor\App", "Version", "1");
			Set(LM + @"Classes\.abc", "", "abcfile");
			Set(LM + @"Classes\abcfile", "", "ABC Document");
			Set(CU + @"Microsoft\Internet Explorer\TypedURLs", "url1", "http://example.test/");
			Set(CU + @"Microsoft\Windows\CurrentVersion\Run", "Tool", @"C:\Tool\tool.exe");
			Set(LM + @"Microsoft\Windows\CurrentVersion\Uninstall\App", "DisplayName", "The App");
			Set(CU + @"Custom\Kept", "Setting", "on");
			Set(CU + @"Custom\Skipped", "Other", "off");
			// Gone is checked but absent, and Skipped is unchecked, so Skipped's Other value must
			// stay out of the rows.
			File.WriteAllLines("CustomKeys.txt", new[] { "1" + CU + @"Custom\Gone", "1" + CU + @"Custom\Kept", "0" + CU + @"Custom\Skipped" });
			Form1 F = Start();

			Click(F, "ReviewLbl");
			Assert.Equal("Custom key " + CU + @"Custom\Gone could not be located in the registry.", Answer("OK"));
			Idle(F);

			string[] All = Rows(F);
			// Key rows end with the lowercased key; value rows put v> and the value name after the
			// key.
			Assert.Contains(All, R => R.StartsWith("Companies|") && R.EndsWith(@"\vendor|"));
			Assert.Contains(All, R => R.StartsWith("File Ext|") && R.EndsWith(@"\.abc|ABC Document"));
			Assert.Contains(All, R => R.StartsWith("IE History|") && R.EndsWith("    v>    url1|http://example.test/"));
			Assert.Contains(All, R => R.StartsWith("Run on Startup|") && R.EndsWith(@"    v>    Tool|C:\Tool\tool.exe"));
			Assert.Contains(All, R => R.StartsWith("Uninstall|") && R.EndsWith(@"\app|The App"));
			Assert.Contains(All, R => R.StartsWith("Custom Key|") && R.EndsWith("    v>    Setting|on"));
			Assert.DoesNotContain(All, R => R.Contains("Other"));
		}

		[Fact]
		public void RepairDeletesAndArchivesTheSelectedThenRepairsWhatTheDeletionBroke()
		{
			// These flags make the scan give just a CLSID row and an Interface row.
			Options("111100000000000000000");
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			Set(LM + @"Classes\Some.Prog\CLSID", "", "{11111111-0000-0000-0000-000000000001}");// Sound until its class id goes
			string Interface = LM + @"Classes\Interface\{44444444-0000-0000-0000-000000000001}";
			Set(Interface + @"\ProxyStubClsid32", "", "{44444444-0000-0000-0000-000000000002}");
			Form1 F = Start();
			Run(F, "ScanLbl");
			Assert.Equal(new[] { "CLSID", "Interface" }, Rows(F).Select(R => R.Split('|')[0]));

			Select(F, R => R.StartsWith("CLSID|"));
			Run(F, "DeleteLbl");

			Assert.False(Exists(Clsid));
			// Deleting the class id broke Some.Prog, and the repair removed that key too.
			Assert.False(Exists(LM + @"Classes\Some.Prog"));
			Assert.True(Exists(Interface));// Kept: the re-scan's own repair passes it by
			Assert.Equal(new[] { "Interface" }, Rows(F).Select(R => R.Split('|')[0]));
			string Archive = File.ReadAllText(Directory.GetFiles(".", "*.rsf").Single());
			// Each deleted key is archived as an OpenSubKeyk line, the form RestoreArchive reads.
			// The match ignores case.
			Assert.Contains("OpenSubKeyk" + Clsid, Archive, StringComparison.OrdinalIgnoreCase);
			Assert.Contains("OpenSubKeyk" + LM + @"Classes\Some.Prog", Archive, StringComparison.OrdinalIgnoreCase);
		}

		[Fact]
		public void RepairOfAKeyThatCannotBeDeletedExcludesItByName()
		{
			Options("100000000000000000000");
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			// The key's folder in Mono's file-backed registry, found by the class id's name. A
			// file inside it that cannot be removed keeps the folder, and so the key, in place.
			string Stuck = Path.Combine(Directory.GetDirectories(Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH"), Clsid.Substring(Clsid.LastIndexOf('\\') + 1), SearchOption.AllDirectories).Single(), "stuck");
			File.WriteAllText(Stuck, "");
			Func<string, int> Chattr = A => { Process P = Process.Start("chattr", A + " " + Stuck); P.WaitForExit(); return P.ExitCode; };
			Assert.Equal(0, Chattr("+i"));// Not even root can remove the file, and so the key's folder
			try
			{
				Form1 F = Start();
				Run(F, "ScanLbl");
				Select(F, R => true);
				Run(F, "DeleteLbl");

				Assert.True(Exists(Clsid));
				// The key that could not be deleted is written to Exclusions.txt exactly as named.
				Assert.Equal(new[] { Clsid }, File.ReadAllLines("Exclusions.txt"));
			}
			finally { Chattr("-i"); }
		}

		[Fact]
		public void RepairLeavesAKeyThatHoldsAValueItCannotArchiveAndExcludesIt()
		{
			Options("100000000000000000000");
			Set(Clsid, "Name", "kept");
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			using( RegistryKey K = Key(Clsid + @"\InProcServer32") ) K.SetValue("Big", 12345678901L, RegistryValueKind.QWord);// A kind DelVal does not archive
			Form1 F = Start();
			Run(F, "ScanLbl");
			Select(F, R => true);
			Run(F, "DeleteLbl");

			// The QWord value and its key stay. The class id is excluded, and the archive still
			// holds the Value line for the Name value that was deleted.
			Assert.True(Exists(Clsid + @"\InProcServer32", "Big"));
			Assert.Contains(Clsid, File.ReadAllLines("Exclusions.txt"));
			Assert.Contains("Valuekept", File.ReadAllText(Directory.GetFiles(".", "*.rsf").Single()));// The value it did delete
		}

		[Fact]
		public void RepairInReviewModeAsksFirstAndNoDeletesNothing()
		{
			string Urls = CU + @"Microsoft\Internet Explorer\TypedURLs";
			Set(Urls, "url1", "http://example.test/");
			Form1 F = Start();
			Run(F, "ReviewLbl");
			Select(F, R => R.StartsWith("IE History|"));

			// Not waited on, since the click opens a modal question.
			Click(F, "DeleteLbl", false);
			Assert.StartsWith("Are you sure", Answer("No"));
			Idle(F);
			Assert.True(Exists(Urls, "url1"));

			Click(F, "DeleteLbl", false);
			Answer("Yes");
			// The repair runs after the answer, so its effect is polled for.
			Until(() => !Exists(Urls, "url1"), "the repair");
			Idle(F);
			// The deleted value is archived under a ValueName line.
			Assert.Contains("ValueNameurl1", File.ReadAllText(Directory.GetFiles(".", "*.rsf").Single()));
		}

		[Fact]
		public void SelectAllAndSelectNone()
		{
			Options("100000000000000000000");
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			Set(LM + @"Classes\CLSID\{2}\InProcServer32", "", @"C:\Missing\b.dll");
			Form1 F = Start();
			Run(F, "ScanLbl");
			ListView List = Get<ListView>(F, "listView1");

			Click(F, "SelectAllLbl");
			// Both rows are selected, and then none.
			Assert.Equal(2, On(F, () => List.SelectedIndices.Count));
			Click(F, "SelectNoneLbl");
			Assert.Equal(0, On(F, () => List.SelectedIndices.Count));
		}

		[Fact]
		public void AddToExclusionsTakesTheSelectedOutOfThisAndLaterScans()
		{
			// Flags for the CLSID and Shared DLLs sections, giving three rows.
			Options("100000100000000000000");
			string Dlls = LM + @"Microsoft\Windows\CurrentVersion\SharedDLLs";
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			Set(Dlls, @"C:\Missing\b.dll", 1);
			Set(Dlls, @"C:\Missing\c.dll", 1);
			Form1 F = Start();
			Run(F, "ScanLbl");
			Assert.Equal(3, Rows(F).Length);

			Select(F, R => !R.Contains(@"c.dll|"));
			// The two selected rows move from the list into Exclusions.txt, one line each, and the
			// re-scan passes them by.
			Click(F, "AddLbl");

			Assert.EndsWith(@"c.dll that does not exist.", Assert.Single(Rows(F)));
			Assert.Equal(2, File.ReadAllLines("Exclusions.txt").Length);
			Run(F, "ScanLbl");// Skips the excluded key and value
			Assert.EndsWith(@"c.dll that does not exist.", Assert.Single(Rows(F)));
		}

		[Fact]
		public void BootupWithLine19ScansAndRepairs()
		{
			// With the nineteenth flag and bootup true, Form1 scans and repairs on load without
			// any clicks and stays visible.
			Options("100000000000000000010");
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");

			Form1 F = Start(true);
			Idle(F);

			Assert.False(Exists(Clsid));
			Assert.Single(Directory.GetFiles(".", "*.rsf"));
			Assert.True(On(F, () => F.Visible));
		}

		[Fact]
		public void BootupWithLine20RepairsMinimizedLogsAndCloses()
		{
			// With the twentieth flag, Form1 loads minimized, repairs, logs and closes by itself,
			// leaving the excluded key and the exclusions file untouched.
			Options("100000000000000000001");
			Set(Clsid + @"\InProcServer32", "", @"C:\Missing\a.dll");
			string Excluded = LM + @"Classes\CLSID\{2}";
			Set(Excluded + @"\InProcServer32", "", @"C:\Missing\b.dll");
			File.WriteAllLines("Exclusions.txt", new[] { Excluded });

			Form1 F = Start(true);
			Until(() => F.IsDisposed, "Form1 to close");
			Assert.True(Exists(Excluded));
			Assert.Equal(new[] { Excluded }, File.ReadAllLines("Exclusions.txt"));

			Assert.Equal(FormWindowState.Minimized, LoadedState);
			Assert.False(Exists(Clsid));
			Assert.Single(Directory.GetFiles(".", "*.rsf"));
			Assert.Contains("References file C:\\Missing\\a.dll", File.ReadAllText("Log.txt"));
		}
	}
}
