/*
 * Base class for the UI tests. Its constructor creates and shows a new main window. Controls are
 * found by name anywhere under a form, and the test thread pumps window messages in a polling loop
 * so that driver events raised through the UI get delivered. Run counts how often a completion
 * line appears before a click and waits for that count to rise, then waits until commit
 * completions catch up with commit requests. Dispose closes all open windows and resets the shared
 * Globals fields, because every test uses the same static state.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalriRel.Tests
{
    /// <summary>
    /// Starts the main window as Program does, drives it by control names and pumps messages until
    /// the stand-in driver's events have arrived. Dispose closes every window.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        protected readonly MainForm Main;

        protected UiTest()
        {
            Main = new MainForm();
            Main.Show();
            // Pumps messages once so that the window's load work runs before the test starts.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The open forms are copied first, because closing a form removes it from
            // Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Close();
            Application.DoEvents();
            // Globals are reset after the windows are closed, so close handlers cannot write old
            // values back afterwards.
            Globals.frmReceipt = null;
            Globals.frmApps = null;
            Globals.TransactionType = "debit";
            Globals.TransactionOptions = 0;
            Globals.NbrInstalments = 0;
            Globals.SuppressReceiptOnTrm = 0;
            Globals.ECRSeqCounterMode = Globals.ECRSeqCounterModeE.none;
            Globals._CommitRequired = 1;
        }

        protected static T Get<T>(Control form, string name) where T : Control
        {
            // Searches nested containers; Single throws if the name matches no control or more
            // than one, and the cast throws on a different control type.
            return (T)form.Controls.Find(name, true).Single();
        }

        protected static void Click(Control form, string name)
        {
            Get<Button>(form, name).PerformClick();
        }

        protected static void SetText(Control form, string name, string text)
        {
            // Works on any control type, which lets tests set a combo box or a text box the same
            // way.
            form.Controls.Find(name, true).Single().Text = text;
        }

        protected static void Check(Control form, string name, bool check)
        {
            Get<CheckBox>(form, name).Checked = check;
        }

        /// <summary>
        /// Events are only delivered while messages are pumped, so the loop calls DoEvents between
        /// checks. It throws TimeoutException once more than 5000 ms have passed without the
        /// condition being true.
        /// </summary>
        protected static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 5000)
                    throw new TimeoutException();
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        protected string[] Log
        {
            // Each time it is read, it takes a fresh copy of the main log list.
            get { return Get<ListBox>(Main, "lbOut").Items.Cast<object>().Select(o => o.ToString()).ToArray(); }
        }

        protected bool Logged(string text)
        {
            return Log.Any(line => line.Contains(text));
        }

        protected int CountLogged(string text)
        {
            return Log.Count(line => line.Contains(text));
        }

        protected string Label(string name)
        {
            return Get<Label>(Main, name).Text;
        }

        protected static string Receipt
        {
            get { return Get<TextBox>(Globals.frmReceipt, "lbOut").Text; }
        }

        protected static string Signature
        {
            get
            {
                Label label = Get<Label>(Globals.frmReceipt, "lbSignature");
                // A hidden signature label counts as no signature, whatever text it holds.
                return label.Visible ? label.Text : "";
            }
        }

        protected void Connect()
        {
            Click(Main, "btConnect");
            WaitFor(() => Label("lbStatus") == "connected");
        }

        protected void OpenShift()
        {
            Connect();
            Click(Main, "btnOpen");
            // A shift is only treated as open once the Open command has been logged as completed.
            WaitFor(() => Logged("Command Completed: 1(Open)"));
        }

        /// <summary>Runs a transaction and waits for its completion, with or without error.</summary>
        protected void Transaction(string amount)
        {
            SetText(Main, "tbAmount", amount);
            // Matching just "3(Transaction)" covers both "Completed: 3(Transaction)" and "Command
            // 3(Transaction) Completed with Error".
            Run(Main, "btTransaction", "3(Transaction)");
        }

        protected void WaitForAutoCommit()
        {
            // Returns at once when no commit request is pending; otherwise it waits until there
            // are at least as many commit completions as requests.
            WaitFor(() => CountLogged("Commit Request") <= CountLogged("Completed: 4(Commit)"));
        }

        /// <summary>Clicks a button and waits for the completion it logs (and an auto commit).</summary>
        protected void Run(Control form, string button, string completion)
        {
            // The count is taken before the click, so a completion logged by an earlier step does
            // not end the wait.
            int done = CountLogged(completion);
            Click(form, button);
            WaitFor(() => CountLogged(completion) > done);
            WaitForAutoCommit();
        }

        protected void Command(string button, string completion)
        {
            Run(Main, button, completion);
        }
    }
}
