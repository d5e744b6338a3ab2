/*
 * Runs each group of the helper class on input built here and prints every result to the console,
 * so its behaviour can be checked by eye. The arguments are read first: "--browse" turns on the
 * two file dialogs at the end, and any other argument replaces the window title to search for. The
 * window steps run only when a handle is found. The file steps write one temp file and then read
 * it back three ways, so the reads depend on the writes before them.
 */
using System;
using System.IO;
using System.Collections;

using DorsaNor.Common;

namespace ldCommonExample
{
	// Calls each group of DorsaNor.Common's ldCommon once, on input made here, and prints what comes back.
	// ldCommonExample [window title] [--browse]
	class Program
	{
		/// <summary>
		/// Windows Forms file dialogs need a single-threaded apartment, so Main must keep this
		/// attribute for the "--browse" calls.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string Title = "RegScrubXP - Version 5.1";
			bool Browse = false;
			foreach( string S in args )
			{
				// Every argument that is not "--browse" overwrites Title, so with two titles given
				// only the last one is used.
				if( S == "--browse" ) Browse = true;
				else                  Title = S;
			}

			// Instances of this program
			ArrayList RectAL = new ArrayList();
			Console.WriteLine("IsInstanceRunning: " + ldCommon.IsInstanceRunning());
			// RectAL is passed by ref so the call can fill it, and its Count is printed beside the
			// returned value.
			Console.WriteLine("GetInstancesRunning: " + ldCommon.GetInstancesRunning(ref RectAL) + ", window values: " + RectAL.Count);

			// A window by its title (user32)
			int Handle = ldCommon.GetHandleToWindow(Title);
			Console.WriteLine("GetHandleToWindow(\"" + Title + "\"): " + Handle);
			// A handle of 0 means no window with that title was found, so the rectangle and flash
			// calls are skipped.
			if( Handle != 0 )
			{
				// Rc starts zeroed and goes by ref, so if the call leaves it alone all four sides
				// print as 0.
				ldCommon.RECT Rc = new ldCommon.RECT();
				ldCommon.GetWindowRect(Handle, ref Rc);
				Console.WriteLine("GetWindowRect: left " + Rc.left + ", top " + Rc.top + ", right " + Rc.right + ", bottom " + Rc.bottom);
				// This call takes an IntPtr while the others take int, hence the cast.
				ldCommon.FlashThisWindow((IntPtr)Handle);
				Console.WriteLine("FlashThisWindow: flashed");
			}

			// Text and byte files
			string FileName = Path.Combine(Path.GetTempPath(), "ldCommonExample.txt");
			ArrayList LinesAL = new ArrayList();
			LinesAL.Add("second line");
			// The concatenation evaluates left to right, so the single-line write runs before the
			// list write that the output labels as appending.
			Console.WriteLine("WriteToFile: " + ldCommon.WriteToFile(FileName, "first line", false, true) + ", appending: " + ldCommon.WriteToFile(FileName, LinesAL, true, true));
			string FirstLine;
			ArrayList ReadAL = new ArrayList();
			// One overload fills an out string and the other a ref ArrayList, and both read the
			// file just written.
			ldCommon.ReadFromFile(FileName, out FirstLine, true);
			ldCommon.ReadFromFile(FileName, ref ReadAL, true);
			Console.WriteLine("ReadFromFile: \"" + FirstLine + "\", all: " + string.Join(" / ", ldCommon.ArrayListToStringArray(ReadAL)));
			string Missing;
			// Missing is printed as "null" when the call leaves it null.
			Console.WriteLine("ReadFromFile on a missing file: " + ldCommon.ReadFromFile(FileName + ".missing", out Missing, false) + ", text: " + (Missing ?? "null"));
			ArrayList BytesAL = new ArrayList();
			ldCommon.ReadBytesFromFile(FileName, ref BytesAL, true);
			Console.WriteLine("ReadBytesFromFile: " + BytesAL.Count + " bytes");

			// ArrayList to string array: a non-string becomes null
			ArrayList MixedAL = new ArrayList();
			MixedAL.Add("text");
			MixedAL.Add(42);
			string[] SA = ldCommon.ArrayListToStringArray(MixedAL);
			Console.WriteLine("ArrayListToStringArray: \"" + SA[0] + "\", " + (SA[1] ?? "null"));

			// Reports
			ldCommon.RptWrite(Console.Out, "RptWrite: line 1", "RptWrite: line 2");
			ldCommon.RptWrite(Console.Out, "RptWrite: line 1 of 4", "RptWrite: line 2 of 4", "RptWrite: line 3 of 4", "RptWrite: line 4 of 4");

			// Blank or null
			Console.WriteLine("NotBlankNotNull(\"x\"): " + ldCommon.NotBlankNotNull("x") + ", IsBlankOrNull(\"\"): " + ldCommon.IsBlankOrNull("") + ", IsBlankOrNull(null): " + ldCommon.IsBlankOrNull(null));

			// Commas and currency
			Console.WriteLine("AddCommasToStrNumber(\"1234567\"): " + ldCommon.AddCommasToStrNumber("1234567"));
			Console.WriteLine("AddCommasToStrDecimal(\"1234.5\"): " + ldCommon.AddCommasToStrDecimal("1234.5"));
			Console.WriteLine("DecimalToCurrencyStr(12.5): " + ldCommon.DecimalToCurrencyStr(12.5m));
			Console.WriteLine("CurrencyStrToDecimal(\"$1234.56\"): " + ldCommon.CurrencyStrToDecimal("$1234.56"));

			// Wait
			int Start = Environment.TickCount;
			ldCommon.Wait(200);
			Console.WriteLine("Wait(200): " + (Environment.TickCount - Start) + " ms");

			// A path's file name and folder
			string Name = null, Dir = null;
			// Both strings start as null because ref arguments must be assigned before the call.
			ldCommon.GetFileNameDir(@"C:\Dir\File.txt", ref Name, ref Dir);
			Console.WriteLine("GetFileNameDir(\"C:\\Dir\\File.txt\"): \"" + Name + "\", \"" + Dir + "\"");

			// File dialogs
			if( Browse )
			{
				Console.WriteLine("BrowseForTextFile: \"" + ldCommon.BrowseForTextFile() + "\"");
				Console.WriteLine("BrowseForFile: \"" + ldCommon.BrowseForFile() + "\"");
			}
		}
	}
}
