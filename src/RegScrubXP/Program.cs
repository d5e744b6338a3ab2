using System;
using System.Windows.Forms;

namespace RegScrubXP
{
	public static class Program
	{
		public static bool bootup;// Started with /bootup, e.g. by a Run entry at boot

		[STAThread]
		static void Main(string[] args)
		{
			// Exact, case-sensitive match, at any position among the arguments.
			bootup = Array.IndexOf(args, "/bootup") >= 0;

			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new Form1());
		}
	}
}
