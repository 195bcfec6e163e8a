/*
 * Exercises the main window from end to end: connecting, opening and closing the shift,
 * transactions with automatic or manual commit, balance totals, the error label and the fields
 * that reach Globals.eft. Tests act only through clicks, typed text and checkboxes, then read the
 * status labels, the log, the receipt and the signature text, waiting where a result arrives after
 * the click. Amounts are typed in hundredths. Tests that need a shift call OpenShift first, and
 * the rules section covers inputs that are refused or skipped.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriRel.Tests
{
    public class MainFormTests : UiTest
    {
        [Fact]
        public void StartOpensTheMainWindowWithItsDriver()
        {
            Assert.StartsWith("ECR Simulator V", Main.Text);
            // The started window is the same instance that Globals.frmMain refers to, and the
            // driver exists before any connect.
            Assert.Same(Main, Globals.frmMain);
            Assert.NotNull(Globals.eft);
        }

        [Fact]
        public void ConnectThenDisconnect()
        {
            Click(Main, "btConnect");
            // The status passes through conn pending on its way to connected. A second click on
            // the same button goes back to idle.
            WaitFor(() => Label("lbStatus") == "conn pending");
            WaitFor(() => Label("lbStatus") == "connected");
            Assert.Equal("Disconnect", Get<Button>(Main, "btConnect").Text);

            Click(Main, "btConnect");
            WaitFor(() => Label("lbStatus") == "idle");
            Assert.Equal("Connect", Get<Button>(Main, "btConnect").Text);
        }

        [Fact]
        public void OpenShiftShowsDeviceReaderAndReceipt()
        {
            OpenShift();
            // Once the shift is open, the device shows open, the reader shows empty and a
            // shift-open receipt is printed.
            Assert.Equal("open", Label("lbDeviceStatus"));
            Assert.Equal("empty", Label("lbReaderStatus"));
            Assert.Contains("SHIFT OPEN", Receipt);
        }

        [Fact]
        public void CloseShiftPrintsTheTotalsSinceOpen()
        {
            OpenShift();
            Transaction("300");
            Transaction("250");
            // Closing sums the transactions booked since the shift opened: 300 + 250 = 550
            // hundredths, printed as 2 trx CHF 5.50.
            Command("btnClose", "Completed: 2(Close)");
            Assert.Equal("closed", Label("lbDeviceStatus"));
            Assert.Contains("2 trx CHF 5.50", Receipt);
        }

        [Fact]
        public void RequestStatusCompletes()
        {
            Connect();
            Command("btStatusReq", "Command Completed: 6(QueryStatus)");
        }

        [Fact]
        public void BalanceKeepsTheTotals()
        {
            OpenShift();
            Transaction("300");
            Command("btBalance", "Completed: 7(Balance)");
            Assert.Contains("1 trx CHF 3.00", Receipt);
            // A balance does not clear the totals, so the second call still shows 1 trx CHF 3.00.
            Command("btBalance", "Completed: 7(Balance)");
            Assert.Contains("1 trx CHF 3.00", Receipt);
        }

        [Fact]
        public void TransactionShowsTheTerminalAndBothReceiptsThenCommits()
        {
            OpenShift();
            // A credit in EUR for 450 shows EUR 4.50 on the terminal display, and the reader goes
            // to loaded before the commit.
            Get<ComboBox>(Main, "cbTransactionType").Text = "credit";
            SetText(Main, "tbCurr", "EUR");
            SetText(Main, "tbAmount", "450");
            Click(Main, "btTransaction");
            ListBox display = Get<ListBox>(Main, "lbDeviceDisplay");
            WaitFor(() => display.Visible);
            Assert.Equal("EUR 4.50", display.Items[0]);
            WaitFor(() => Label("lbReaderStatus") == "loaded");
            WaitFor(() => Logged("Completed: 4(Commit)"));

            string[] log = Log;
            // The transaction completion must appear in the log before the commit request.
            Assert.True(System.Array.FindIndex(log, l => l.Contains("3(Transaction)")) < System.Array.IndexOf(log, "Commit Request"));
            // After the commit, the display is hidden and the reader is empty again, and both
            // receipts have been printed.
            Assert.False(display.Visible);
            Assert.Equal("empty", Label("lbReaderStatus"));
            Assert.Contains("Customer Receipt", Receipt);
            Assert.Contains("Merchant Receipt", Receipt);
            Assert.Contains("CREDIT", Receipt);
            Assert.Contains("EUR 4.50", Receipt);
            Assert.Equal("Händler Unterschrift", Signature);
        }

        [Fact]
        public void TransactionWithABadAmountSendsNothing()
        {
            OpenShift();
            SetText(Main, "tbAmount", "abc");
            Click(Main, "btTransaction");
            // A non-numeric amount is refused with a log line before anything is sent, so Status
            // does not reach 3.
            Assert.Equal("*** Error *** in Amount", Log.Last());
            Assert.NotEqual(3, Globals.eft.Status);
        }

        [Fact]
        public void ManualCommitOkNokAndAmount()
        {
            OpenShift();
            // With auto-commit off, the transaction waits in conn-prepared until a commit button
            // is used.
            Check(Main, "cbAutoCommit", false);
            Transaction("300");
            WaitFor(() => Label("lbStatus") == "conn-prepared");
            Command("btCommitOk", "Completed: 4(Commit)");
            WaitFor(() => Label("lbStatus") == "connected");

            Transaction("500");
            Command("btCommitNok", "Completed: 4(Commit)");

            // The totals work out as follows. 300 is committed OK, 500 is not booked after the NOK
            // commit, and 400 is cut to 200 by the partial commit once the bad x is refused. That
            // gives 300 + 200 = 500 hundredths in 2 transactions.
            Transaction("400");
            SetText(Main, "tbPartCommit", "x");
            Click(Main, "btPartCommit");
            Assert.Equal("*** Error *** in partial Commit", Log.Last());
            SetText(Main, "tbPartCommit", "200");
            Command("btPartCommit", "Completed: 5(PartialCommit)");

            Command("btBalance", "Completed: 7(Balance)");
            Assert.Contains("2 trx CHF 5.00", Receipt);
        }

        [Fact]
        public void AbortWhileWaitingForTheCardBooksNothing()
        {
            OpenShift();
            SetText(Main, "tbAmount", "300");
            Click(Main, "btTransaction");
            // Aborting before a card arrives ends the transaction with an error and books nothing,
            // so the balance shows no transactions.
            Click(Main, "btAbort");
            WaitFor(() => Logged("Command 3(Transaction) Completed with Error"));
            Assert.Contains("aborted", Label("lbError"));
            Command("btBalance", "Completed: 7(Balance)");
            Assert.Contains("no transactions", Receipt);
        }

        [Fact]
        public void ShiftFieldsReachTheDriverAndTheReceipts()
        {
            SetText(Main, "tbDeviceId", "7");
            SetText(Main, "tbCash", "1234");
            SetText(Main, "tbCashier", "5");
            // Cashier text with a non-digit leaves the last valid value, 5, in the driver.
            SetText(Main, "tbCashier", "5x");
            Get<ComboBox>(Main, "cbLang").SelectedItem = "fr";
            // The master-ECR checkbox sets UseMode to 1, and the cash register number 1234 appears
            // again on the shift receipt.
            Check(Main, "cbMasterECR", true);
            Assert.Equal("7", Globals.eft.DeviceId);
            Assert.Equal(5, Globals.eft.Cashier);
            Assert.Equal("fr", Globals.eft.Language);
            Assert.Equal(1, Globals.eft.UseMode);

            OpenShift();
            Assert.Contains("ECR: 1234  Cashier: 5", Receipt);
        }

        [Fact]
        public void LoggingHidesTheLogAndRestoresIt()
        {
            int height = Main.Height;
            Check(Main, "cbLog", false);
            // Turning logging off shrinks the window by the log list's height plus 10, and turning
            // it on again restores the exact height.
            Assert.Equal(height - Get<ListBox>(Main, "lbOut").Height - 10, Main.Height);
            Check(Main, "cbLog", true);
            Assert.Equal(height, Main.Height);
        }

        [Fact]
        public void ApplicationsListsOneLinePerApplication()
        {
            Click(Main, "btApps");
            // Blank lines are dropped before counting. Each remaining line holds the key, AID,
            // terminal id, name and currency, separated by tabs, one line per application of the
            // driver.
            string[] lines = Get<TextBox>(Globals.frmApps, "lbOut").Lines.Where(l => l.Length > 0).ToArray();
            Assert.Equal(Globals.eft.Applications.Count, lines.Length);
            Assert.StartsWith("A1\tA0000000031010\t21000001\tVISA\tCHF", lines[0]);
        }

        // rules --------------------------------------------------------------------------------

        [Fact]
        public void CommandsBeforeConnectAreRefused()
        {
            Click(Main, "btnOpen");
            // A command sent before connecting fails with error 1001, which is logged with its
            // text.
            Assert.Equal("*** error: 1001 \"not connected\"", Log.Last());
        }

        [Fact]
        public void AFailedCompletionShowsTheErrorLabelUntilTheNextCommand()
        {
            Connect();
            // A transaction without an open shift fails with 1003, shows the error label and logs
            // NativeMessage 12. The label stays up until the next command, here a status request.
            Transaction("300");
            Assert.True(Get<Label>(Main, "lbError").Visible);
            Assert.Equal("Error 1003: \"shift not open\"", Label("lbError"));
            Assert.True(Logged("NativeMessage: 12"));
            Click(Main, "btStatusReq");
            WaitFor(() => !Get<Label>(Main, "lbError").Visible);
        }

        [Fact]
        public void AutoCommitOnlyWhileTheTransactionAwaitsIt()
        {
            OpenShift();
            // With CommitRequired set to 0, the transaction completes without a commit request and
            // is still booked.
            Globals.CommitRequired = 0;
            Transaction("300");
            Assert.False(Logged("Commit Request"));
            Command("btBalance", "Completed: 7(Balance)");
            Assert.Contains("1 trx CHF 3.00", Receipt);
        }

        [Fact]
        public void SignatureLineOnlyForTransactionsThatNeedOne()
        {
            OpenShift();
            Assert.Equal("", Signature);
            Transaction("300");
            Assert.Equal("", Signature);
            Get<ComboBox>(Main, "cbTransactionType").Text = "credit";
            // A shift opening and a sale leave no signature. A credit with bit 4 of ReceiptOptions
            // set has none either, unlike the credit in the transaction test above.
            Globals.eft.ReceiptOptions |= 4;
            Transaction("300");
            Assert.Equal("", Signature);
        }
    }
}
