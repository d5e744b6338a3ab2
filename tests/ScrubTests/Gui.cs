using System;
using System.IO;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using RegScrubXP;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScrubTests
{
	// Runs Form1 as Program.Main does and works it as a user does: labels and buttons clicked, message boxes answered.
	// Each test starts from an empty registry (Mono's, in the folder the test command gives) and the default files.
	public class GuiTest : IDisposable
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public const string LM = @"HKEY_LOCAL_MACHINE\Software\";
		public const string CU = @"HKEY_CURRENT_USER\Software\";

		public GuiTest()
		{
			foreach( RegistryKey Hive in new[] { Registry.LocalMachine, Registry.CurrentUser } )
				if( Hive.OpenSubKey("Software") != null ) Hive.DeleteSubKeyTree("Software");
			Directory.SetCurrentDirectory(Application.StartupPath);
			foreach( string F in new[] { "*.rsf", "*.save", "Installation-*", "Exclusions.txt", "Log.txt" }.SelectMany(P => Directory.GetFiles(".", P)) ) File.Delete(F);
			Options("111111111111111111000");
			File.WriteAllText("CustomKeys.txt", "");
		}

		public virtual void Dispose()
		{
			foreach( Form F in Enumerable.Reverse(OpenForms()) )
				if( !(F is Form1) && F.Modal ) Ended(F, () => F.Close());// Dialogs, message boxes
			if( Main == null ) return;

			if( !Main.IsDisposed )
			{
				Idle(Main);
				Ui(Main).Invoke(new Action(Main.Close));
			}
			Assert.True(RunEnded.WaitOne(60000), "Form1 did not close");
			// Its clock goes on ticking into disposed labels: take the handler away
			typeof(System.ComponentModel.BackgroundWorker).GetField("ProgressChanged", Any).SetValue(Get<object>(Main, "DisplyTimeThread"), null);
			Main = null;
		}

		// Options.txt, one character a line
		public static void Options(string Lines) { File.WriteAllLines("Options.txt", Lines.Select(C => C.ToString())); }

		// The hive a full key names, and the key under it
		static RegistryKey Hive(string Full) { return Full.StartsWith("HKEY_CURRENT_USER") ? Registry.CurrentUser : Registry.LocalMachine; }
		static string Sub(string Full) { return Full.Substring(Full.IndexOf('\\') + 1); }

		public static RegistryKey Key(string Full) { return Hive(Full).CreateSubKey(Sub(Full)); }

		public static void Set(string Full, string Name, object Value) { using( RegistryKey K = Key(Full) ) K.SetValue(Name, Value); }

		public static bool Exists(string Full, string Name = null)
		{
			RegistryKey K = Hive(Full).OpenSubKey(Sub(Full));
			return K != null && (Name == null || K.GetValueNames().Contains(Name));
		}

		// Mono's WinForms posts every BackgroundWorker's progress to the first thread that ran a window, so each
		// Form1 runs in Application.Run, as Program.Main runs it, on one thread kept for all the tests
		static BlockingCollection<Action> UiWork;
		public static FormWindowState LoadedState;// Form1's window state when Form1_Load has run

		static Form1 Main;// The test's Form1, and the end of its Application.Run
		static ManualResetEvent RunEnded;

		public static Form1 Start(bool Bootup = false)
		{
			if( UiWork == null )
			{
				UiWork = new BlockingCollection<Action>();
				ThreadPool.SetMinThreads(64, 64);// Each Form1's clock holds a thread for good
				Thread T = new Thread(() => { foreach( Action A in UiWork.GetConsumingEnumerable() ) A(); });
				T.SetApartmentState(ApartmentState.STA);
				T.IsBackground = true;
				T.Start();
			}
			Program.bootup = Bootup;
			ManualResetEvent Loaded = new ManualResetEvent(false);
			RunEnded = new ManualResetEvent(false);
			UiWork.Add(() =>
			{
				Main = new Form1();
				Main.Load += (s, e) => { LoadedState = Main.WindowState; Loaded.Set(); };
				Application.Run(Main);
				RunEnded.Set();
			});
			Assert.True(Loaded.WaitOne(60000), "Form1 did not load");
			return Main;
		}

		public static T Get<T>(object Owner, string Name) { return (T)Owner.GetType().GetField(Name, Any).GetValue(Owner); }

		// Mono leaves a form's own creating thread unset, and so runs its Invoke on the caller's: go through a child
		static Control Ui(Control C) { return C is Form && C.Controls.Count > 0 ? C.Controls[0] : C; }

		public static T On<T>(Control C, Func<T> Fn) { return (T)Ui(C).Invoke(Fn); }

		public static string Text(Control Owner, string Name) { return On(Owner, () => Get<Control>(Owner, Name).Text); }

		// A mouse down on a label or a click on a button, on the window's own thread; Wait false for one that opens a modal window
		public static void Click(Control Owner, string Name, bool Wait = true)
		{
			Control C = Get<Control>(Owner, Name);
			Action Press = () =>
			{
				if( C is Button ) ((Button)C).PerformClick();
				else typeof(Control).GetMethod("OnMouseDown", Any).Invoke(C, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
			};
			if( Wait ) Ui(Owner).Invoke(Press);
			else       Ui(Owner).BeginInvoke(Press);
		}

		public static void Until(Func<bool> Done, string What, int Seconds = 120)
		{
			DateTime End = DateTime.Now.AddSeconds(Seconds);
			while( !Done() )
			{
				if( DateTime.Now > End ) throw new TimeoutException("Waited for " + What);
				Thread.Sleep(50);
			}
		}

		// Scan, review and repair all done
		public static void Idle(Form1 F)
		{
			Until(() => On(F, () => new[] { "ScanThd", "ReviewThd", "DeleteThd" }.All(W => !Get<System.ComponentModel.BackgroundWorker>(F, W).IsBusy)), "Form1 to be idle");
		}

		// The list: section, key and problem of each row
		public static string[] Rows(Form1 F)
		{
			return On(F, () => Get<ListView>(F, "listView1").Items.Cast<ListViewItem>().Select(I => I.Text + "|" + I.SubItems[1].Text + "|" + I.SubItems[2].Text).ToArray());
		}

		// Selects the rows that Which picks out of those Rows gives
		public static void Select(Form1 F, Func<string, bool> Which)
		{
			string[] All = Rows(F);
			On(F, () => { for( int i = 0; i < All.Length; i++ ) Get<ListView>(F, "listView1").Items[i].Selected = Which(All[i]); return 0; });
		}

		// Clicks a label that starts a scan, a review or a repair and waits for all of it to end
		public static void Run(Form1 F, string Label)
		{
			Click(F, Label);
			Idle(F);
		}

		public static Form[] OpenForms()
		{
			while( true )
			{
				try { return Application.OpenForms.Cast<Form>().ToArray(); }
				catch( InvalidOperationException ) {}// Changed by the window's thread meanwhile
			}
		}

		// The dialog of type T once its list holds Count lines, the sign that its Load has run
		public static T Dialog<T>(string List, int Count) where T : Form
		{
			T D = null;
			Until(() => (D = OpenForms().OfType<T>().FirstOrDefault()) != null && On(D, () => D.Visible && Get<ListBox>(D, List).Items.Count == Count), typeof(T).Name);
			return D;
		}

		// Ends a modal window by Act and waits for its loop to end: a close of Form1 that the ending loop took in
		// would leave Mono's Application.Run waiting for good
		public static void Ended(Form D, Action Act)
		{
			Ui(D).Invoke(Act);
			Until(() => !D.Modal, D.GetType().Name + " to close");
		}

		// Waits for a message box, clicks one of its buttons and gives its text
		public static string Answer(string Button)
		{
			Form Box = null;
			Until(() => (Box = OpenForms().FirstOrDefault(F => F.GetType().Name == "MessageBoxForm")) != null && On(Box, () => Box.Visible), "a message box");
			string Msg = Get<string>(Box, "msgbox_text");
			Ended(Box, () => Box.Controls.OfType<Button>().First(B => B.Text.Replace("&", "") == Button).PerformClick());
			return Msg;
		}
	}
}
