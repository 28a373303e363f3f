// Test harness: every test runs on its own STA thread, in a new working folder holding the program's
// shipped Resources, with MainForm shown as the program shows it. Message boxes the program raises
// are recorded and answered; the job helpers drive the panels as a user does.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Talvovio.Tests
{
	/// <summary>
	/// Each App owns one shown MainForm and a temporary working folder. Only Run creates one,
	/// through the private constructor. The constructor sets up the folder, the box-answering timer
	/// and the synchronization context. Dispose removes them again.
	/// </summary>
	public sealed class App : IDisposable
	{
		/// <summary>
		/// Fixed culture for every test thread, so number and date text does not follow the
		/// machine's settings.
		/// </summary>
		static readonly CultureInfo enUS = new CultureInfo("en-US");
		/// <summary>
		/// Lets Get, Call and the message-box reflection reach private instance members as well as
		/// public ones.
		/// </summary>
		const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

		/// <summary>Runs the body on a new UI thread with a newly started program.</summary>
		public static void Run(Action<App> body)
		{
			// Carries an exception out of the UI thread, so the test fails with it on the calling
			// thread instead of the exception escaping the worker thread.
			Exception error = null;
			Thread ui = new Thread(() =>
			{
				// The using block disposes App even when the body throws, so a failing test still
				// removes its links and folder.
				try { using (App app = new App()) body(app); }
				catch (Exception e) { error = e; }
			});
			// Windows Forms needs an STA thread, and the apartment state must be set before Start.
			ui.SetApartmentState(ApartmentState.STA);
			ui.CurrentCulture = enUS;
			ui.Start();
			ui.Join();
			// Rethrows the original exception with its original stack trace, not a wrapper.
			if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
		}

		/// <summary>
		/// These functions come from the C library, so this harness expects a Unix-like system.
		/// Their return codes are ignored.
		/// </summary>
		[DllImport("libc")] static extern int symlink(string target, string linkpath);
		[DllImport("libc")] static extern int unlink(string path);

		public readonly MainForm Form;
		public readonly string Dir;
		/// <summary>Every message box shown, as "caption: text", and every unhandled exception, in order.</summary>
		public readonly List<string> Messages = new List<string>();
		/// <summary>Answers for Yes/No boxes, in order; a box with none left gets No.</summary>
		public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
		/// <summary>
		/// Every link made in the constructor; Dispose unlinks each one before deleting the folder.
		/// </summary>
		readonly List<string> links = new List<string>();
		/// <summary>
		/// The working directory before construction, restored in Dispose because the constructor
		/// points the process at Dir.
		/// </summary>
		readonly string home = Environment.CurrentDirectory;
		/// <summary>
		/// Ticks every 20 ms on this thread, so AnswerMessageBoxes also runs inside the nested loop
		/// of a modal box the program shows.
		/// </summary>
		readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 20 };

		App()
		{
			// A new GUID per test, so no two tests share files.
			Dir = Path.Combine(Path.GetTempPath(), "talvovio-" + Guid.NewGuid().ToString("N"));
			// Only the Images and Texts subfolders are copied, so folders such as Customers start
			// out absent.
			string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
			foreach (string sub in new[] { "Images", "Texts" })
			{
				Directory.CreateDirectory(Path.Combine(Dir, "Resources", sub));
				foreach (string f in Directory.GetFiles(Path.Combine(shipped, sub)))
				{
					File.Copy(f, Path.Combine(Dir, "Resources", sub, Path.GetFileName(f)));
					// Only images get a link; copied text files are used by their copied path
					// alone.
					if (sub != "Images") continue;
					// libgdiplus opens the literal name the code gives Image.FromFile, as start.sh knows.
					string link = Dir + "/.\\Resources\\Images\\" + Path.GetFileName(f);
					symlink(f, link);
					links.Add(link);
				}
			}
			// Set before MainForm is created, so the program's relative paths resolve under Dir
			// from its first read.
			Environment.CurrentDirectory = Dir;
			watcher.Tick += AnswerMessageBoxes;
			// Started before the form exists, so boxes raised while the form is built or shown are
			// answered too.
			watcher.Start();
			// Unhandled UI-thread exceptions are recorded instead of shown, so tests can assert on
			// them through Messages.
			Application.ThreadException += RecordUnhandled;
			Form = new MainForm();
			// Mono's WindowsFormsSynchronizationContext posts to a control made on the first UI
			// thread of the process; background work here must come back to this test's thread.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			// Work posted back through SynchronizationContext.Current then runs on Form's thread,
			// which is this test's thread.
			SynchronizationContext.SetSynchronizationContext(new FormContext(Form));
			Form.Show();
			// One pump, so Load and Show handlers and any startup messages run before the body
			// starts.
			Pump();
		}

		/// <summary>
		/// Post maps to BeginInvoke, which does not wait; Send maps to Invoke, which blocks until
		/// the callback has run on target's thread.
		/// </summary>
		sealed class FormContext : SynchronizationContext
		{
			readonly Control target;
			public FormContext(Control target) { this.target = target; }
			public override void Post(SendOrPostCallback d, object state) { target.BeginInvoke(d, state); }
			public override void Send(SendOrPostCallback d, object state) { target.Invoke(d, state); }
			/// <summary>
			/// Returns the same instance, since the context holds nothing but target.
			/// </summary>
			public override SynchronizationContext CreateCopy() { return this; }
		}

		/// <summary>
		/// The prefix lets tests tell these entries from message-box entries.
		/// </summary>
		void RecordUnhandled(object sender, ThreadExceptionEventArgs e) { Messages.Add("Unhandled: " + e.Exception); }

		public void Dispose()
		{
			// ThreadException is static, so a handler left attached would keep writing into this
			// App's list during later tests.
			Application.ThreadException -= RecordUnhandled;
			watcher.Dispose();
			// ToList takes a snapshot, because disposing a form removes it from OpenForms during
			// the loop.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
			Environment.CurrentDirectory = home;
			foreach (string link in links) unlink(link);
			// Only IOException is ignored, so a leftover folder never fails the test; other
			// exceptions still propagate.
			try { Directory.Delete(Dir, true); } catch (IOException) { }
		}

		void AnswerMessageBoxes(object sender, EventArgs e)
		{
			// The box form type is matched by name. ToList snapshots the open forms, because
			// answering a box closes it.
			foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
			{
				// A box stays open across several ticks; skipping hidden or already answered boxes
				// records and answers each one once.
				if (!box.Visible || box.DialogResult != DialogResult.None) continue;
				Type type = box.GetType();
				// The box's text and buttons are private fields read by reflection. The entry
				// becomes "caption: text".
				Messages.Add(box.Text + ": " + type.GetField("msgbox_text", Members).GetValue(box));
				bool yesNo = (MessageBoxButtons)type.GetField("msgbox_buttons", Members).GetValue(box) == MessageBoxButtons.YesNo;
				// Example: with Answers holding [Yes], the first Yes/No box gets Yes and the next
				// gets No. A box with any other buttons gets OK.
				box.DialogResult = !yesNo ? DialogResult.OK : Answers.Count > 0 ? Answers.Dequeue() : DialogResult.No;
			}
		}

		/// <summary>Lets queued messages, timers and background work run for at least the given time.</summary>
		public void Pump(int milliseconds = 0)
		{
			DateTime until = DateTime.Now.AddMilliseconds(milliseconds);
			// The do-while calls DoEvents at least once even for 0 ms. The 5 ms sleeps give timers
			// and background threads time to run.
			do { Application.DoEvents(); Thread.Sleep(5); } while (DateTime.Now < until);
		}

		/// <summary>
		/// Pumps in 20 ms slices until done is true or the timeout passes (15 s by default).
		/// </summary>
		public bool PumpUntil(Func<bool> done, int timeoutMilliseconds = 15000)
		{
			DateTime until = DateTime.Now.AddMilliseconds(timeoutMilliseconds);
			while (!done() && DateTime.Now < until) Pump(20);
			// Checked once more, so a condition that became true during the last slice still
			// counts.
			return done();
		}

		/// <summary>
		/// A wrong name makes GetField return null and throw a NullReferenceException; a wrong T
		/// throws an InvalidCastException.
		/// </summary>
		public T Get<T>(string field) { return (T)typeof(MainForm).GetField(field, Members).GetValue(Form); }

		public object Call(string method, params object[] args)
		{
			// Unwraps the reflection wrapper so tests see the program's own exception. The
			// trailing throw is never reached.
			try { return typeof(MainForm).GetMethod(method, Members).Invoke(Form, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
		}

		public string Text(string control) { return Get<Control>(control).Text; }
		/// <summary>
		/// Setting Text raises TextChanged but no key events.
		/// </summary>
		public void Type(string textBox, string text) { Get<TextBox>(textBox).Text = text; }

		public void Menu(string item) { Get<ToolStripMenuItem>(item).PerformClick(); Pump(); }
		/// <summary>
		/// PerformClick runs the Click handlers; Pump then lets the work they queue run.
		/// </summary>
		public void Click(string button) { Get<Button>(button).PerformClick(); Pump(); }

		/// <summary>Raises Enter, Leave or another Control event through the control's own On… method.</summary>
		public void Raise(string control, string evt)
		{
			// The exact (EventArgs) signature is required, so only On methods taking plain
			// EventArgs can be raised.
			typeof(Control).GetMethod("On" + evt, Members, null, new[] { typeof(EventArgs) }, null).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
			Pump();
		}

		public void Select(string list, string item)
		{
			Control c = Get<Control>(list);
			ListBox lb = c as ListBox;
			// Only a ListBox or a ComboBox works; any other control throws an
			// InvalidCastException. IndexOf needs an exact match of the item.
			int index = lb != null ? lb.Items.IndexOf(item) : ((ComboBox)c).Items.IndexOf(item);
			Assert.True(index >= 0, item + " is not in " + list);
			// Setting SelectedIndex raises SelectedIndexChanged, as a user's pick does.
			if (lb != null) lb.SelectedIndex = index; else ((ComboBox)c).SelectedIndex = index;
			Pump();
		}

		public void AssertSaid(string part)
		{
			Assert.True(Messages.Any(m => m.Contains(part)), "No message holds: " + part + "\nMessages:\n" + string.Join("\n", Messages));
		}

		public string[] Files(string folder)
		{
			string dir = Path.Combine(Dir, "Resources", folder);
			// Searches subfolders as well. A missing folder yields an empty array instead of an
			// exception.
			return Directory.Exists(dir) ? Directory.GetFiles(dir, "*.txt", SearchOption.AllDirectories) : new string[0];
		}

		// ---- the jobs, as a user does them

		public void AddCustomer(string name, string email = "", string phone = "")
		{
			// Each job first opens its panel from the menu, so it works from whatever screen is
			// showing.
			Menu("newCustomerToolStripMenuItem");
			Type("txtCustomerName", name);
			Type("txtCustomerEmail", email);
			Type("txtCustomerPhone", phone);
			Click("btnCreateCuster");
		}

		public void AddProofreader(string name, string email = "")
		{
			Menu("newProofreaderToolStripMenuItem");
			Type("txtProoferName", name);
			Type("txtProoferEmail", email);
			Click("btnCreateProofer");
		}

		public void AddTransaction(string customer, string proofreader, string title, int dollars, int cents,
		                           string payment = "PayPal", bool refund = false, DateTime? date = null)
		{
			Menu("transactionToProjectToolStripMenuItem");
			Select("lbxCustTrans", customer);
			Select("lbxProofTrans", proofreader);
			// refund picks the proofreader-refund option, otherwise a customer payment.
			Get<RadioButton>(refund ? "rdoProofRefund" : "rdoCustPayment").Checked = true;
			Select("cboPaymentType", payment);
			Type("txtTitleToBeProofed", title);
			// NumericUpDown throws if the value lies outside its Minimum..Maximum.
			Get<NumericUpDown>("numUpDownDollars").Value = dollars;
			Get<NumericUpDown>("numUpDownCents").Value = cents;
			Get<DateTimePicker>("dtTransactionDate").Value = date ?? DateTime.Today;
			Click("btnCreateTransaction");
		}

		public void AddProject(string proofreader, string customer, string title, int words, DateTime due)
		{
			Menu("newProjectToolStripMenuItem");
			Select("cboProoferForProj", proofreader);
			Select("cboCusterForProj", customer);
			Select("cboTitleOfTrans", title);
			Get<DateTimePicker>("dtDueDateOfProject").Value = due;
			Get<NumericUpDown>("numUpDownTotalWords").Value = words;
			Click("btnSaveNewProject");
		}

		/// <summary>A customer, a proofreader, a payment and a project on it, all entered through the program.</summary>
		public void AddPaidProject(string proofreader, string customer, string title, int words, int dollars = 100, int cents = 0)
		{
			AddProofreader(proofreader);
			AddCustomer(customer);
			// The payment is dated ten days back and the project is due in thirty days.
			AddTransaction(customer, proofreader, title, dollars, cents, date: DateTime.Today.AddDays(-10));
			AddProject(proofreader, customer, title, words, DateTime.Today.AddDays(30));
		}

		public void PickProgressTitle(string proofreader, string title)
		{
			Menu("progressUpdateToolStripMenuItem");
			Select("cboProofreaderMakingProgress", proofreader);
			Select("cboTitleMakingProgress", title);
		}

		public void LogSession(string proofreader, string title, int words, DateTime? when = null)
		{
			PickProgressTitle(proofreader, title);
			// By default the session is one minute before now.
			Get<DateTimePicker>("dtProgSession").Value = when ?? DateTime.Now.AddMinutes(-1);
			Get<NumericUpDown>("numWordsThisSession").Value = words;
			Click("btnLogProgress");
		}
	}
}
