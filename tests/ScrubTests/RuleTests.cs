/*
 * Seeds the registry with sound and broken entries, scans with chosen Options flags and compares
 * the sorted rows. This pins down what each scan section flags. Entries that must be passed by are
 * seeded next to the flagged ones and must not show up among the rows.
 */
using System;
using System.Linq;
using Xunit;
using RegScrubXP;

namespace ScrubTests
{
	// The rules the scan sections rest on: what each flags and what it passes by
	public class RuleTests : GuiTest
	{
		/// <summary>
		/// Gives a full class id for i from 0 to 9, where the digit ends the last group of twelve.
		/// </summary>
		static string Id(int i) { return "11111111-0000-0000-0000-00000000000" + i; }

		static string[] Scan(string Options)
		{
			GuiTest.Options(Options);
			Form1 F = Start();
			Run(F, "ScanLbl");
			return Rows(F).OrderBy(R => R).ToArray();
		}

		[Fact]
		public void FilesAndClassIdsThatDoNotExistAreFlaggedAndTheRestPassedBy()
		{
			string Clsid = LM + @"Classes\CLSID\{";
			Set(Clsid + Id(1) + @"}\InProcServer32", "", @"C:\Missing\a.dll");
			Set(Clsid + Id(2) + @"}\InProcServer32", "", @"C:/Missing/b.dll");// A "/"
			Set(Clsid + Id(3) + @"}\InProcServer32", "", @"Missing\c.dll");// No drive letter
			Set(Clsid + Id(4) + @"}\InProcServer32", "", @"C:\PROGRA~1\short.dll");// A short name with no long one: missing too
			Set(Clsid + Id(5) + @"}\LocalServer32", "", "\"C:\\Missing\\d.exe\" -Automation");
			Set(LM + @"Classes\ProgA\CLSID", "", "{" + Id(2) + "}");
			Set(LM + @"Classes\ProgB\CLSID", "", Id(3));// No braces
			Set(LM + @"Classes\ProgC\CLSID", "", "99999999-0000-0000-0000-000000000000");

			// Forward slashes and a path with no drive letter are passed by. ProgA and ProgB name
			// class ids that exist, with or without braces, so only ProgC is flagged, with its key
			// lowercased and its id put in braces. The LocalServer32 path loses its quotes and its
			// argument.
			Assert.Equal(new[]
			{
				"CLSID|" + Clsid + Id(1) + @"}|References file C:\Missing\a.dll that does not exist.",
				"CLSID|" + Clsid + Id(4) + @"}|References file C:\PROGRA~1\short.dll that does not exist.",
				"CLSID|" + Clsid + Id(5) + @"}|References file C:\Missing\d.exe that does not exist.",
				@"COM|HKEY_LOCAL_MACHINE\Software\Classes\progc|References class id {99999999-0000-0000-0000-000000000000} that does not exist."
			}, Scan("110000000000000000000"));
		}

		[Fact]
		public void DeepScanCutsArgumentsAfterTheFileAndPassesOtherValuesBy()
		{
			// Only the twelfth flag is on, the one DeepScanCB sets.
			string App = CU + @"Vendor\App";
			Set(App, "Quoted", "\"C:\\Prog Files\\app.exe\" -run");
			Set(App, "Icon", @"C:\Lib\res.dll,5");
			Set(App, "Rundll", "\"rundll32.exe\" C:\\Lib\\shell.dll,Entry");
			Set(App, "Filter", @"C:\Filters\f.ax");
			Set(App, "Doc", @"C:\Docs\readme.txt");
			Set(App, "Relative", @"Tools\tool.exe");

			// Each flagged path is cut at its closing quote or comma, so -run, ,5 and ,Entry are
			// dropped. For the rundll32 line, the flagged file is the DLL argument. The .txt file
			// and the relative path are passed by, and paths come back lowercased.
			Assert.Equal(new[] { @"c:\filters\f.ax", @"c:\lib\res.dll", @"c:\lib\shell.dll", @"c:\prog files\app.exe" },
			             Scan("000000000001000000000").Select(R => R.Split('|')[2].Replace("References file ", "").Replace(" that does not exist.", "")).OrderBy(S => S));
		}
	}
}
