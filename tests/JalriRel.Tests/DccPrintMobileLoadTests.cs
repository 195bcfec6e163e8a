/*
 * Drives the DCC, print-on-terminal and mobile-load windows through their buttons, then checks the
 * log, the receipt text and the controls. Each window is opened from a button on the main window
 * and then read back from Globals, so a test opens it before using it. Some tests skip the driver:
 * they set fields of Globals.eft and call a window's OnCommandCompleteHandler directly with an
 * exception code and a command number (3 for Transaction and 8 for DeviceControl, as the logged
 * completions name them). Amounts typed into tbAmount are in hundredths, so 300 shows as CHF 3.00.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace JalriRel.Tests
{
    public class DccPrintMobileLoadTests : UiTest
    {
        /// <summary>
        /// Clicks the main window's DCC button and returns the window from Globals.frmDCC, where
        /// the click leaves it.
        /// </summary>
        Form OpenDcc()
        {
            Click(Main, "btDCC");
            return Globals.frmDCC;
        }

        [Fact]
        public void DccPhaseOneShowsTheRateThenPaysInTheCardsCurrency()
        {
            Form dcc = OpenDcc();
            OpenShift();
            // The rate request runs as a DeviceControl command, and its receipt shows the rate
            // that phase one later uses.
            Run(dcc, "btDCCExRate", "Completed: 8(DeviceControl)");
            Assert.Contains("EUR 1.0523", Receipt);

            SetText(Main, "tbAmount", "300");
            // Phase one only quotes. 300 hundredths at rate 1.0523 gives 3.00 / 1.0523 = 2.8509,
            // which shows as EUR 2.85, and the DCC continue button becomes enabled.
            Run(dcc, "btPhase1", "Completed: 3(Transaction)");
            Assert.Equal("EUR 2.85", Get<Label>(dcc, "lbForeignAmount").Text);
            Assert.Equal("EUR 1.00 = CHF 1.0523", Get<Label>(dcc, "lbRate").Text);
            Assert.True(Get<Button>(dcc, "btDCCcont").Enabled);

            // Continuing in DCC commits, and the receipt then carries both amounts and the rate
            // line.
            Run(dcc, "btDCCcont", "Completed: 4(Commit)");
            Assert.Equal("a DCC transaction was done", Get<Label>(dcc, "lbInfo").Text);
            Assert.Contains("CHF 3.00\r\nEUR 2.85\r\nRate: EUR 1.00 = CHF 1.0523", Receipt);
        }

        [Fact]
        public void DccLocalCurrencyAbortAndDirectStart()
        {
            Form dcc = OpenDcc();
            Label info = Get<Label>(dcc, "lbInfo");
            OpenShift();
            Run(dcc, "btPhase1", "Completed: 3(Transaction)");
            // Phase one followed by the local-currency continue button commits without a foreign
            // amount.
            Run(dcc, "btCHFcont", "Completed: 4(Commit)");
            Assert.Equal("a transaction was done in local currency", info.Text);

            Run(dcc, "btPhase1", "Completed: 3(Transaction)");
            // Aborting after phase one completes the Transaction command with an error, and
            // DccMode is back at 0 afterwards.
            Run(dcc, "btAbort", "Command 3(Transaction) Completed with Error");
            Assert.Equal("aborted", info.Text);
            Assert.Equal(0, Globals.eft.DccMode);

            // btDCC starts a DCC transaction without a separate phase one and still ends in a
            // commit.
            Run(dcc, "btDCC", "Completed: 4(Commit)");
            Assert.Equal("a DCC transaction was done", info.Text);
        }

        [Fact]
        public void DccCreditSendsTodaysDateAndReservedTheOriginalReference()
        {
            // The transaction type is read from the main window's combo box, so it is set before
            // the DCC window is used.
            Get<ComboBox>(Main, "cbTransactionType").SelectedItem = "credit";
            Form dcc = OpenDcc();
            OpenShift();
            Run(dcc, "btDCC", "Completed: 4(Commit)");
            // A credit carries today's date as its original date, printed as yyyyMMdd on the
            // receipt.
            Assert.Contains("Orig. date: " + DateTime.Now.ToString("yyyyMMdd"), Receipt);

            Get<ComboBox>(Main, "cbTransactionType").SelectedItem = "reserved";
            SetText(dcc, "tbTrxRefNum", "4711");
            // The logged sends are counted before the bad inputs, which lets the test prove that
            // neither click sent a Transaction.
            int sent = CountLogged("Transaction ...");
            // An empty original amount (on phase one) and one with a non-digit (on btDCC) are both
            // refused before sending. Each logs one error line, which gives the count of 2.
            SetText(dcc, "tbOrigAmount", "");
            Click(dcc, "btPhase1");
            SetText(dcc, "tbOrigAmount", "5x");
            Click(dcc, "btDCC");
            Assert.Equal(sent, CountLogged("Transaction ..."));
            Assert.Equal(2, CountLogged("*** Error *** in original Amount"));
            // For the reserved type, the group holding the reference and the original amount must
            // be visible and enabled.
            GroupBox reserved = Get<GroupBox>(dcc, "gbReserved");
            Assert.True(reserved.Visible && reserved.Enabled);
            SetText(dcc, "tbOrigAmount", "500");
            Run(dcc, "btDCC", "Completed: 4(Commit)");
            // 500 hundredths appears as CHF 5.00, next to the reference typed earlier.
            Assert.Contains("Orig. ref: 4711  amount: CHF 5.00", Receipt);
        }

        [Fact]
        public void DccAmountAndRateFollowTheirExponents()
        {
            Form dcc = OpenDcc();
            // The DCC result fields are set by hand, and the handler is called as for a
            // Transaction that finished without error (code 0, command 3).
            Globals.eft.DccMode = 2;
            Globals.eft.DccCurrency = "USD";
            Globals.eft.DccAmount = 12345;
            Globals.eft.DccAmountExp = 2;
            Globals.eft.DccExrate = 9;
            Globals.eft.DccExrateExp = 0;
            Globals.frmDCC.OnCommandCompleteHandler(0, 3);
            // DccAmount 12345 with exponent 2 reads as 123.45. The rate 9 with exponent 0 stays 9.
            Assert.Equal("USD 123.45", Get<Label>(dcc, "lbForeignAmount").Text);
            Assert.Equal("USD 1.00 = CHF 9", Get<Label>(dcc, "lbRate").Text);

            // Swapping the exponents shows that both values follow them. 12345 with exponent 0
            // prints whole, and 9 with exponent 3 becomes 0.009. The one-unit side of the rate
            // line also loses its decimals (USD 1 instead of USD 1.00), so it follows
            // DccAmountExp.
            Globals.eft.DccAmountExp = 0;
            Globals.eft.DccExrateExp = 3;
            Globals.frmDCC.OnCommandCompleteHandler(0, 3);
            Assert.Equal("USD 12345", Get<Label>(dcc, "lbForeignAmount").Text);
            Assert.Equal("USD 1 = CHF 0.009", Get<Label>(dcc, "lbRate").Text);
        }

        [Fact]
        public void DccButtonsAndInfoByMode()
        {
            Form dcc = OpenDcc();
            Button dccContinue = Get<Button>(dcc, "btDCCcont");
            Button chfContinue = Get<Button>(dcc, "btCHFcont");
            Label info = Get<Label>(dcc, "lbInfo");
            GroupBox foreign = Get<GroupBox>(dcc, "gbForeign");
            Globals.eft.DccCurrency = "EUR";
            Globals.eft.DccAmountExp = 2;

            // In mode 2, both continue buttons are enabled and the foreign group is visible, as
            // after phase one.
            Globals.eft.DccMode = 2;
            Globals.frmDCC.OnCommandCompleteHandler(0, 3);
            Assert.True(dccContinue.Enabled && chfContinue.Enabled && foreign.Visible);

            // After mode 5, neither continue button is enabled, the info shows a DCC transaction
            // and the foreign group stays visible. Mode 6 reports local currency and hides that
            // group.
            Globals.eft.DccMode = 5;
            Globals.frmDCC.OnCommandCompleteHandler(0, 3);
            Assert.False(dccContinue.Enabled || chfContinue.Enabled);
            Assert.Equal("a DCC transaction was done", info.Text);
            Assert.True(foreign.Visible);

            Globals.eft.DccMode = 6;
            Globals.frmDCC.OnCommandCompleteHandler(0, 3);
            Assert.Equal("a transaction was done in local currency", info.Text);
            Assert.False(foreign.Visible);

            // Mode 2 is set again first so that the buttons are enabled. A failed completion (code
            // 1004) must then disable them and show Globals.eft.ExceptionMessage in lbInfo.
            Globals.eft.DccMode = 2;
            Globals.frmDCC.OnCommandCompleteHandler(0, 3);
            Globals.eft.ExceptionMessage = "declined";
            Globals.frmDCC.OnCommandCompleteHandler(1004, 3);
            Assert.False(dccContinue.Enabled || chfContinue.Enabled);
            Assert.Equal("declined", info.Text);
        }

        /// <summary>
        /// Writes the text to a new temporary file and enters its path in the print window, which
        /// prints from that file.
        /// </summary>
        Form OpenPrint(string text)
        {
            Click(Main, "btPrintOnEft");
            Form print = Globals.frmPrintOnEFT;
            string file = Path.GetTempFileName();
            File.WriteAllText(file, text);
            SetText(print, "tbFileName", file);
            return print;
        }

        /// <summary>
        /// Selects the option by list index, clicks Print, then waits until one more Print
        /// completion is logged than before. This way the test goes on only after this job has
        /// completed.
        /// </summary>
        void Print(Form print, int option)
        {
            Get<ListBox>(print, "lbOption").SelectedIndex = option;
            int done = CountLogged("Completed: 12(Print)");
            Click(print, "btPrint");
            WaitFor(() => CountLogged("Completed: 12(Print)") > done);
        }

        [Fact]
        public void PrintOnEftPrintsTheFileFirstThenFinal()
        {
            Form print = OpenPrint("Hello\nEFT");
            TextBox reply = Get<TextBox>(print, "tbReply");
            Connect();
            // The printed text is captured by redirecting Console.Out. The finally block puts the
            // old writer back even when an assertion fails inside.
            TextWriter stdout = Console.Out;
            StringWriter printed = new StringWriter();
            Console.SetOut(printed);
            try
            {
                // Option 1 followed by option 3 leaves PrinterState 0 both times, and the captured
                // output holds the file text twice, followed by a line break.
                Print(print, 1);
                Assert.Equal("PrinterState = 0 (EFT_PRINTER_READY)", reply.Text);
                Print(print, 3);
            }
            finally
            {
                Console.SetOut(stdout);
            }
            Assert.Equal("PrinterState = 0 (EFT_PRINTER_READY)", reply.Text);
            Assert.Equal("Hello\nEFT\nHello\nEFT\n" + Environment.NewLine, printed.ToString());

            // Option 3 again, without a new option 1 first, is refused with PrinterState 1.
            Print(print, 3);
            Assert.Equal("PrinterState = 1 (EFT_PRINTER_INVALID_STATE)", reply.Text);

            // A missing file only yields a log line naming the path, and Globals.eft.Status is not
            // 3 afterwards.
            SetText(print, "tbFileName", "/nonexistent/print.txt");
            Click(print, "btPrint");
            Assert.Equal("the file /nonexistent/print.txt not present", Log[Log.Length - 1]);
            Assert.NotEqual(3, Globals.eft.Status);
        }

        [Fact]
        public void PrintAbortIsSentAsNineAndTooLongAJobIsRefused()
        {
            // 3000 characters make the job too large, which shows up in the option-2 reply at the
            // end of the test.
            Form print = OpenPrint(new string('x', 3000));
            TextBox reply = Get<TextBox>(print, "tbReply");
            Connect();
            Print(print, 1);
            // List index 4 is logged as option 9, so the list position and the option sent differ
            // here. After this abort, option 3 gives PrinterState 1.
            Print(print, 4);
            Assert.True(Logged("PrintOnEFT:  option 9"));
            Print(print, 3);
            Assert.Equal("PrinterState = 1 (EFT_PRINTER_INVALID_STATE)", reply.Text);

            Print(print, 1);
            // After a fresh option 1, option 2 with the 3000-character file gives PrinterState 22.
            Print(print, 2);
            Assert.Equal("PrinterState = 22 (EFT_PRINTER_MAX_SIZE_EXCEEDED)", reply.Text);
        }

        [Fact]
        public void MobileLoadListsTheIssuersAndTopupCarriesTheChosenOne()
        {
            Click(Main, "btMobileLoad");
            Form load = Globals.frmMobileLoad;
            OpenShift();
            // The issuer list comes from a DeviceControl command. Each item pads the name to a
            // fixed column before its amounts, and cbService starts on the first service.
            Run(load, "btAppList", "Completed: 8(DeviceControl)");
            ListBox services = Get<ListBox>(load, "lbServices");
            Assert.Equal(3, services.Items.Count);
            Assert.Equal("Swisscom          10, 20, 50", services.Items[0]);
            Assert.Equal("Sunrise           20, 50", services.Items[1]);
            Assert.Equal("Swisscom", Get<ComboBox>(load, "cbService").SelectedItem);

            // The service chosen in cbService is the one the topup uses: index 2 here shows up as
            // the issuer on the receipt.
            Get<ComboBox>(load, "cbService").SelectedIndex = 2;
            Get<ComboBox>(Main, "cbTransactionType").SelectedItem = "topup";
            Transaction("2000");
            Assert.Contains("Issuer: Salt", Receipt);
        }

        [Fact]
        public void MobileLoadAFailedListRequestEmptiesBothLists()
        {
            Click(Main, "btMobileLoad");
            Form load = Globals.frmMobileLoad;
            Connect();
            Run(load, "btAppList", "Completed: 8(DeviceControl)");
            // After a successful list, a completion with DeviceControlResult 1 must empty both the
            // list box and the combo box.
            Globals.eft.DeviceControlResult = 1;
            Globals.frmMobileLoad.OnCommandCompleteHandler(0, 8);
            Assert.Empty(Get<ListBox>(load, "lbServices").Items);
            Assert.Empty(Get<ComboBox>(load, "cbService").Items);
        }
    }
}
