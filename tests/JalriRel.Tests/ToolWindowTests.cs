/*
 * UI tests for the options, transaction options, results, device control and ComfortPay windows,
 * plus the rules that link their controls to driver values. Most tests change controls and then
 * check Globals.eft at once, showing that each change is written through without closing the
 * window. Other tests run a transaction through the shared helpers and look for the effect on the
 * receipt or the results text. The rule tests check that bit-mask numbers and their check boxes
 * stay in step in both directions.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriRel.Tests
{
    public class ToolWindowTests : UiTest
    {
        [Fact]
        public void OptionsReachTheDriverAndTheNextReceipt()
        {
            Click(Main, "btOptions");
            Form options = Globals.frmOptions;
            SetText(options, "tbDriverAddress", "localhost");
            SetText(options, "tbPrinterWidth", "12");
            Check(options, "cbSuppressHeader", true);
            SetText(options, "tbDT1", "3");
            SetText(options, "tbTrxTimeout", "30");
            Get<ComboBox>(options, "cbLanguage").Text = "it";
            Check(options, "cbCommitRequired", false);
            // These values are checked while the options window is still open, so each control
            // writes to the driver as soon as it changes.
            Assert.Equal("localhost", Globals.eft.DriverAddress);
            Assert.Equal(3, Globals.eft.DisplayText1);
            Assert.Equal(30, Globals.eft.TrxTimeout);
            Assert.Equal("it", Globals.eft.Language);

            OpenShift();
            Transaction("300");
            // With commit not required, the transaction logs no commit request.
            Assert.False(Logged("Commit Request"));
            Assert.DoesNotContain("EFT TERMINAL", Receipt);
            // The suppressed header removes the terminal title, and the ECR line keeps its padding
            // and CRLF ending.
            Assert.Contains("ECR: 9999  C\r\n", Receipt);
        }

        [Fact]
        public void TransactOptionsReachTheReceipt()
        {
            Click(Main, "btTransOptions");
            Form options = Globals.frmTransactOptions;
            SetText(options, "tbRefNo", "R-77");
            SetText(options, "tbAddMerchantData", "table 4");
            Check(options, "cbInstalment", true);
            Check(options, "cbActivateTIP", true);
            SetText(options, "tbAmountOther", "150");
            Get<ComboBox>(Main, "cbTransactionType").Text = "debit-wCB";

            OpenShift();
            Transaction("300");
            Assert.Contains("Ref. No.: R-77", Receipt);
            Assert.Contains("Merchant data: table 4", Receipt);
            Assert.Contains("Instalments: 1", Receipt);
            // An extra amount of 150 hundredths shows up as CHF 1.50 cashback.
            Assert.Contains("Cashback: CHF 1.50", Receipt);
            Assert.Equal(4, Globals.TransactionOptions & 4);

            string last = Globals.eft.SixTrxRefNum;
            // Clicking these two buttons in this order must replace the reference number with the
            // fixed value checked below.
            Click(options, "btSetSixRefEp2");
            Click(options, "btSetLastSixRef");
            Assert.Equal("2:2:1:77894969830", Globals.eft.SixTrxRefNum);
            Assert.NotEqual(last, Globals.eft.SixTrxRefNum);
        }

        [Fact]
        public void TransactResultsAfterTransactionAndCommit()
        {
            Click(Main, "btTransactResults");
            TextBox results = Get<TextBox>(Globals.frmTransactResults, "tbResults");
            OpenShift();
            // The results box starts empty and is filled only by completed commands.
            Assert.Equal("", results.Text);
            // Auto commit is switched off so the commit can be triggered by hand and its results
            // checked on their own.
            Check(Main, "cbAutoCommit", false);
            Transaction("300");
            Assert.Contains("Command: 3\r\n", results.Text);
            Assert.Contains("AuthCode: " + Globals.eft.AuthCode + "\r\n", results.Text);
            Assert.Contains("TrxRefNum: " + Globals.eft.TrxRefNum + "\r\n", results.Text);
            // After the transaction the phase is 2, and after the commit it is 0.
            Assert.Contains("OperationPhase: 2", results.Text);
            Command("btCommitOk", "Completed: 4(Commit)");
            Assert.Contains("Command: 4\r\n", results.Text);
            Assert.Contains("OperationPhase: 0", results.Text);
        }

        [Fact]
        public void DeviceControlSendsAndShowsTheResult()
        {
            Connect();
            Click(Main, "btDeviceControl");
            Form form = Globals.frmDeviceControl;
            Label info = Get<Label>(form, "lbInfo");
            SetText(form, "tbClass", "x");
            Click(form, "btSend");
            // Text that is not a number in the class or command field stops the send and is
            // reported in the info label instead.
            Assert.Equal("*** Error *** in Class", info.Text);
            SetText(form, "tbClass", "6");
            SetText(form, "tbCommand", "");
            Click(form, "btSend");
            Assert.Equal("*** Error *** in Command", info.Text);

            SetText(form, "tbCommand", "1");
            Click(form, "btSend");
            // The finished line arrives from the driver later, so the test waits for it.
            WaitFor(() => info.Text.StartsWith("finished"));
            Assert.Equal("finished: Result = 0 data = Swisscom,10,20,50;Sunrise,20,50;Salt,10,30", info.Text);
        }

        [Fact]
        public void ComfortPayLogsAndHandsItsMethodToOpen()
        {
            Click(Main, "btComfortPay");
            Form form = Globals.frmComfortPay;
            SetText(form, "tbMethod", "3");
            OpenShift();
            // The method typed before the shift is opened appears on the open receipt.
            Assert.Contains("ComfortPay method: 3", Receipt);
            Transaction("300");
            string[] log = Get<ListBox>(form, "lbOut").Items.Cast<string>().ToArray();
            Assert.Contains("Command 1 completed: 0", log);
            // The amount of 300 is shown as CHF 3.00 in the device message.
            Assert.Contains("DeviceMsg 0: CHF 3.00\nPlease insert card", log);
            Assert.Contains("Command 4 completed: 0", log);
        }

        // rules --------------------------------------------------------------------------------

        [Fact]
        public void ReceiptOptionBitsFollowTheControls()
        {
            Click(Main, "btOptions");
            Form options = Globals.frmOptions;
            Get<ComboBox>(options, "cbPrintFormat").SelectedIndex = 1;
            Check(options, "cbSuppressHeader", true);
            Check(options, "cbSuppressSig", true);
            // Print format index 1 together with the two suppress boxes is expected to add up to
            // 581.
            Assert.Equal(581, Globals.eft.ReceiptOptions);
            options.Close();

            // Writing the mask directly and then reopening the window sets the controls from the
            // bits. Reading them back must leave the value at exactly 64 + 1024 + 128.
            Globals.eft.ReceiptOptions = 64 + 1024 + 128;
            Click(Main, "btOptions");
            options = Globals.frmOptions;
            Assert.Equal(2, Get<ComboBox>(options, "cbPrintFormat").SelectedIndex);
            Assert.True(Get<CheckBox>(options, "cbSuppressECRInfo").Checked);
            Assert.False(Get<CheckBox>(options, "cbSuppressHeader").Checked);
            Assert.Equal(64 + 1024 + 128, Globals.eft.ReceiptOptions);
        }

        [Fact]
        public void AutoModeNumberAndCheckBoxesFollowEachOther()
        {
            Click(Main, "btOptions");
            Form options = Globals.frmOptions;
            // 257 is 256 + 1, which ticks two boxes; ticking checkBox2 then adds 512, giving 769.
            SetText(options, "tbNAutoMode", "257");
            Assert.True(Get<CheckBox>(options, "checkBox1").Checked);
            Assert.True(Get<CheckBox>(options, "checkBox7").Checked);
            Assert.False(Get<CheckBox>(options, "checkBox2").Checked);
            Assert.Equal(257, Globals.eft.AutoMode);

            Check(options, "checkBox2", true);
            Assert.Equal("769", Get<TextBox>(options, "tbNAutoMode").Text);
            Assert.Equal(769, Globals.eft.AutoMode);

            // Text that is not a number leaves both the boxes and the stored value unchanged.
            SetText(options, "tbNAutoMode", "abc");
            Assert.True(Get<CheckBox>(options, "checkBox2").Checked);
            Assert.Equal(769, Globals.AutoMode);
        }

        [Fact]
        public void EcrSequenceCounterByMode()
        {
            Click(Main, "btTransOptions");
            Form options = Globals.frmTransactOptions;
            TextBox counter = Get<TextBox>(options, "tbECRSeqCnt");
            SetText(options, "tbECRSeqCnt", "41");
            OpenShift();

            // "Unused" sends 0 and leaves the text box alone; "not incremented" sends 41 each
            // time.
            Get<RadioButton>(options, "rbUnused").Checked = true;
            Transaction("100");
            Assert.Equal(0, Globals.eft.EcrSeqCounter);
            Assert.Equal("41", counter.Text);

            Get<RadioButton>(options, "rbNotIncr").Checked = true;
            Transaction("100");
            Assert.Equal(41, Globals.eft.EcrSeqCounter);
            Assert.Equal("41", counter.Text);

            // "Incremented" uses the current number and then advances the box, so 41 is followed
            // by 42.
            Get<RadioButton>(options, "rbIncr").Checked = true;
            Transaction("100");
            Assert.Contains("ECR seq: 41", Receipt);
            Assert.Equal("42", counter.Text);
            Transaction("100");
            Assert.Contains("ECR seq: 42", Receipt);
        }

        [Fact]
        public void ManualCardDataReachesTheReceipt()
        {
            Click(Main, "btTransOptions");
            Form options = Globals.frmTransactOptions;
            Check(options, "cbManual", true);
            SetText(options, "tbCardData", "5413330000000019");
            SetText(options, "tbExp", "2512");
            OpenShift();
            Transaction("300");
            Assert.Equal("M", Globals.eft.EntryMode);
            // Manual entry shows only the last four digits of the card number, with entry mode M
            // and a signature line.
            Assert.Contains("************0019", Receipt);
            Assert.Contains("Entry mode: M", Receipt);
            Assert.Equal("Kunde Unterschrift", Signature);

            Check(options, "cbManual", false);
            Transaction("300");
            // Once manual entry is switched off, the card read again ends in 0119, and bit 1 of
            // the transaction options is clear.
            Assert.Contains("************0119", Receipt);
            Assert.Equal(0, Globals.TransactionOptions & 1);
        }
    }
}
