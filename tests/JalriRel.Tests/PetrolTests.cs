/*
 * UI tests for the petrol window. They drive the two-phase init and continue sale, terminal
 * dialogs, recorded card commands, outdoor preauthorization, card ejection and the card-info
 * panel. Each step clicks a button through Run and waits until the expected completion line is
 * logged one more time than before. Card and fleet fields are read from the window's text boxes
 * after the relevant completion. Some tests set Globals.eft properties directly and raise
 * OnDeviceEvent to check how the panel reacts without a transaction.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriRel.Tests
{
    public class PetrolTests : UiTest
    {
        /// <summary>
        /// Unlike the PayMobile window, this one does not open a shift; each test connects or opens
        /// one itself.
        /// </summary>
        Form OpenPetrol()
        {
            Click(Main, "btIFSF");
            return Globals.frmIFSF;
        }

        static string Text(Form form, string name)
        {
            return Get<TextBox>(form, name).Text;
        }

        [Fact]
        public void InitShowsTheCardAndFleetDataThenContinueSells()
        {
            Form petrol = OpenPetrol();
            OpenShift();
            Click(petrol, "btSetItem2");
            // The init transaction completes without a commit. The card and fleet data stay on
            // screen until Continue is clicked.
            Run(petrol, "btInitPetrol", "Completed: 3(Transaction)");
            GroupBox card = Get<GroupBox>(petrol, "gbCardInfo");
            Assert.True(card.Visible);
            Assert.Equal("EFT", Text(petrol, "tbProcTarget"));
            Assert.Equal("VISA", Text(petrol, "tbAppName"));
            Assert.Equal("de", Text(petrol, "tbCardLanguage"));
            Assert.Equal("************0119", Text(petrol, "tbPAN"));
            // Only the hash length, 64 characters, is checked, not its value.
            Assert.Equal(64, Text(petrol, "tbHash").Length);
            Assert.Equal(new[] { "0101", "4711", "5.14", "FLEET-42", "ZH 12345" },
                new[] { Text(petrol, "tbRestrictionCodes"), Text(petrol, "tbDriverNumber"), Text(petrol, "tbMileage"), Text(petrol, "tbFleetID"), Text(petrol, "tbCarNumber") });
            Assert.False(Logged("Commit Request"));

            Click(petrol, "btContPetrol");
            // The start group is disabled straight after Continue is clicked, before any driver
            // event has arrived.
            Assert.False(Get<GroupBox>(petrol, "gbStartTrx").Enabled);
            WaitFor(() => Label("lbReaderStatus") == "loaded");
            Assert.True(card.Visible);
            // The card panel stays visible through the reader status change and is only hidden
            // once the commit has completed.
            WaitFor(() => Logged("Completed: 4(Commit)"));
            Assert.False(card.Visible);
            Assert.True(Get<GroupBox>(petrol, "gbStartTrx").Enabled);
        }

        [Fact]
        public void DialogsShowTheirResourceOnTheTerminal()
        {
            Form petrol = OpenPetrol();
            Label info = Get<Label>(petrol, "lbInfo");
            ListBox display = Get<ListBox>(Main, "lbDeviceDisplay");
            Connect();
            Click(petrol, "btOpenDialog");
            // The running text is set during the click itself, before the finished result arrives
            // from the driver.
            Assert.Equal("DeviceControl (10, 1) running", info.Text);
            WaitFor(() => info.Text == "finished: Result = 0");

            SetText(petrol, "tbDialogResource", "101");
            Run(petrol, "btShowDialog", "Completed: 8(DeviceControl)");
            Assert.True(display.Visible);
            // Dialog resource 101 is shown on the device display list as the title, "4" and a text
            // line.
            Assert.Equal(new object[] { "Dialog 101", "4", "HalloWallo" }, display.Items.Cast<object>());

            SetText(petrol, "tbDialogResource", "x");
            Click(petrol, "btShowDialog");
            // Text that is not a number is rejected with an error line in the log, so no command
            // is waited for.
            Assert.Equal("*** Error *** in Dialog Resource", Log.Last());

            Run(petrol, "btCloseDialog", "Completed: 8(DeviceControl)");
            Assert.False(display.Visible);
        }

        [Fact]
        public void ReadResponseWalksTheRecordedCardCommands()
        {
            Form petrol = OpenPetrol();
            Connect();
            Click(petrol, "btSetCommand1");
            Run(petrol, "btSendCommand", "Completed: 8(DeviceControl)");
            Click(petrol, "btSetCommand2");
            Run(petrol, "btSendCommand", "Completed: 8(DeviceControl)");

            // Console.Out is swapped for a StringWriter only around the click and restored in
            // finally, so output from later tests is not captured here.
            TextWriter stdout = Console.Out;
            StringWriter written = new StringWriter();
            Console.SetOut(written);
            try
            {
                Click(petrol, "btReadResponse");
            }
            finally
            {
                Console.SetOut(stdout);
            }
            string nl = Environment.NewLine;
            // One OrderNr/ResponseType pair is expected per command sent, in the order the
            // commands were sent.
            Assert.Equal("OrderNr = 1" + nl + "ResponseType = 0" + nl + "OrderNr = 2" + nl + "ResponseType = 0" + nl, written.ToString());
        }

        [Fact]
        public void OutdoorTransactionsAndEjectCard()
        {
            Form petrol = OpenPetrol();
            GroupBox outdoor = Get<GroupBox>(petrol, "gbTrxOutdoor");
            OpenShift();
            Run(petrol, "btPreauth", "Completed: 3(Transaction)");
            // Each outdoor step prints its own receipt, so every assertion checks the receipt of
            // the step just run.
            Assert.Contains("PREAUTHORIZATION", Receipt);
            Assert.True(outdoor.Enabled);
            Run(petrol, "btFinalize", "Completed: 3(Transaction)");
            Assert.Contains("DEBIT-PREAUT", Receipt);
            Run(petrol, "btReversal", "Completed: 3(Transaction)");
            Assert.Contains("REVERSAL", Receipt);
            Assert.True(outdoor.Enabled);

            Run(petrol, "btEjectCard", "Completed: 8(DeviceControl)");
            Assert.True(Logged("... Reader: card ejected"));
        }

        [Fact]
        public void CardInfoByProcessingTargetAndCardPresence()
        {
            Form petrol = OpenPetrol();
            GroupBox card = Get<GroupBox>(petrol, "gbCardInfo");
            // Setting the card-info flags and raising the device event checks the panel without
            // running a transaction; processing target 2 is shown as "ECR".
            Globals.eft.HasCardInfos = 1;
            Globals.eft.ProcessingTarget = 2;
            Globals.eft.CardNumber = "****1234";
            Globals.frmIFSF.OnDeviceEvent(1, "");
            Assert.True(card.Visible);
            Assert.Equal("ECR", Text(petrol, "tbProcTarget"));
            Assert.Equal("****1234", Text(petrol, "tbPAN"));

            Globals.eft.HasCardInfos = 0;
            // The panel hides when the flag is 0, but its fields keep their old values, as the PAN
            // check shows.
            Globals.frmIFSF.OnDeviceEvent(0, "");
            Assert.False(card.Visible);
            Assert.Equal("****1234", Text(petrol, "tbPAN"));
        }

        [Fact]
        public void GroupsAreEnabledAgainAfterAFailedTransaction()
        {
            Form petrol = OpenPetrol();
            Connect();
            // Without an open shift both transactions complete with an error, and the groups must
            // be enabled again afterwards.
            Run(petrol, "btInitPetrol", "Command 3(Transaction) Completed with Error");
            Run(petrol, "btPreauth", "Command 3(Transaction) Completed with Error");
            Assert.True(Get<GroupBox>(petrol, "gbStartTrx").Enabled);
            Assert.True(Get<GroupBox>(petrol, "gbTrxOutdoor").Enabled);
            Assert.Equal("FLEET-42", Text(petrol, "tbFleetID"));
        }
    }
}
