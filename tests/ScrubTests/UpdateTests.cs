/*
 * Drives the main form through its update, browse and registry-editor labels, then checks the
 * message boxes and files each action produces. Each update test first calls Serve. Serve copies
 * the update-site files into a fresh temp folder and writes the version to report. It then starts
 * a local FTP server on port 21 over that folder and waits until the server accepts connections,
 * and only then is the form started. Dispose kills that server after the base cleanup. The browse
 * test instead watches a log file, named through STUBS_LOG, for one line per launched program.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using Xunit;
using RegScrubXP;

namespace ScrubTests
{
	// Update against the update site's stand-in, and RegEdit and Browse F and K against their programs' (stubs/)
	public class UpdateTests : GuiTest
	{
		/// <summary>
		/// Unique per test instance, so each test gets its own empty site folder and File.Copy
		/// never meets an existing file.
		/// </summary>
		string Site = Path.Combine(Path.GetTempPath(), "update-site-" + Guid.NewGuid());
		Process Server;

		// Serves a copy of stubs/update-site that says Version is the latest
		void Serve(string Version)
		{
			Directory.CreateDirectory(Path.Combine(Site, "RegScrubXP"));
			foreach( string F in Directory.GetFiles(Path.Combine("update-site", "RegScrubXP")) ) File.Copy(F, Path.Combine(Site, "RegScrubXP", Path.GetFileName(F)));
			// Overwrites the copied version file, so the site reports exactly the version passed
			// in.
			File.WriteAllText(Path.Combine(Site, "RegScrubXP", "ViewCurVer.txt"), Version + "\n");
			Server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p 21 -d " + Site + " -u FTP_USER -P FTP_PASSWORD") { UseShellExecute = false, RedirectStandardError = true });
			// Polls until a TCP connect succeeds. A refused connection throws SocketException,
			// which counts as not ready yet.
			Until(() => { try { new TcpClient("127.0.0.1", 21).Close(); return true; } catch( SocketException ) { return false; } }, "the update site");
		}

		public override void Dispose()
		{
			// The finally runs even if the base cleanup throws, so the server process is not left
			// running.
			try { base.Dispose(); }
			finally { if( Server != null && !Server.HasExited ) Server.Kill(); }// Else it holds the output open
		}

		[Fact]
		public void UpdateToANewerVersionAsksThenDownloadsItOnYes()
		{
			Serve("5.2");
			Form1 F = Start();

			Click(F, "UpdateLbl", false);
			// Answering No brings a second box confirming the cancel, and no installer is written.
			Assert.Equal("You have version: 5.1\nThe latest version is: 5.2\n\nWould you like to download the latest version?", Answer("No"));
			Assert.Equal("Update cancelled by user.", Answer("OK"));
			Assert.False(File.Exists("Installation-RegScrubXP-v5.2.exe"));

			Click(F, "UpdateLbl", false);
			// Yes downloads the installer and its notes and keeps the current version as a .save
			// copy.
			Answer("Yes");
			Assert.StartsWith("The download was successful!", Answer("OK"));
			Assert.True(File.Exists("Installation-RegScrubXP-v5.2.exe"));
			Assert.True(File.Exists("Installation-RegScrubXP-v5.2-Notes.txt"));
			Assert.True(File.Exists("RegScrubXP-v5.1.exe.save"));
		}

		[Fact]
		public void UpdateASecondTimeDownloadsAgainOverTheFirstBackup()
		{
			Serve("5.2");
			Form1 F = Start();

			// The second pass must still succeed although the .save backup from the first pass
			// already exists.
			for( int i = 0; i < 2; i++ )
			{
				Click(F, "UpdateLbl", false);
				Answer("Yes");
				Assert.StartsWith("The download was successful!", Answer("OK"));
			}
		}

		[Fact]
		public void UpdateSaysWhenTheVersionIsTheLatestOrTheSiteDoesNotAnswer()
		{
			Serve("5.1");
			Options("111111111111111111100");
			Form1 F = Start();// Line 18: the check at start says nothing of the latest version
			Assert.DoesNotContain(OpenForms(), B => B.GetType().Name == "MessageBoxForm");

			Click(F, "UpdateLbl", false);
			Assert.Equal("You have the latest version: 5.1", Answer("OK"));
			File.WriteAllText(Path.Combine(Site, "RegScrubXP", "ViewCurVer.txt"), "4.10\n");// Older, though 410 is more than 51
			Click(F, "UpdateLbl", false);
			Assert.Equal("You have the latest version: 4.10", Answer("OK"));

			// With the server stopped, the next check fails and the form reports an error instead
			// of a version.
			Server.Kill();
			Server.WaitForExit();
			Click(F, "UpdateLbl", false);
			Assert.StartsWith("Unknown error when attempting to update.", Answer("OK"));
		}

		[Fact]
		public void BrowseAndRegEditStartTheirProgramsOnTheSelectedRow()
		{
			string Log = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("STUBS_LOG", Log);
			Options("100000000000000000000");
			Set(LM + @"Classes\CLSID\{1}\InProcServer32", "", @"C:\Missing\Dir\a.dll");
			Form1 F = Start();
			Run(F, "ScanLbl");
			// Selects every row the scan found, so the three labels act on the dll's entry.
			Select(F, R => true);

			foreach( string L in new[] { "FLbl", "KLbl", "RegEditLbl" } ) Click(F, L);

			// The programs start asynchronously, so this waits for all three log lines before
			// asserting.
			Until(() => File.ReadAllLines(Log).Length == 3, "the programs' stand-ins");
			Assert.Contains("Explorer.exe C:/Missing/Dir", File.ReadAllLines(Log));// The file's folder
			Assert.Contains(File.ReadAllLines(Log), L => L.StartsWith("RegEditx.exe HKEY_LOCAL_MACHINE"));// Mono drops the key's backslashes
			Assert.Contains("regEdit.exe ", File.ReadAllLines(Log));
		}
	}
}
