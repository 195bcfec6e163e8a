/*
 * Drives petrol-station card transactions from a test panel through the shared Globals.eft object
 * and the main form. Button handlers stage values on Globals.eft, such as sale items, dialog
 * parameters, card-command fields, PetrolMode, CardRemoveIndicator and Globals.TransactionType.
 * They then start work with Globals.frmMain.TransactionRequest or with the private
 * DeviceControlRequest. Each transaction-start button disables its own group box, and
 * OnCommandCompleteHandler re-enables both groups when completion code 3 arrives, filling the
 * card-info and extra-value fields from Globals.eft. OnDeviceEvent refreshes or hides the
 * card-info box. The item and command Set buttons only write properties and send nothing
 * themselves.
 */
using System;
using System.Windows.Forms;
using tk_eft;

namespace JalriRel
{
    public partial class PetrolForm : Form
    {
        public PetrolForm()
        {
            InitializeComponent();
        }

        private void PetrolForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only complCommand 8 and 3 are handled; any other code leaves the form unchanged. In both
        /// branches an exceptionCode of 0 is the success path, and any other value is the error
        /// path.
        /// </summary>
        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            if (complCommand == 8)
            {
                if (exceptionCode == 0)
                {
                    // The data part is appended only when DeviceControlData is non-empty; with
                    // empty data the label shows just "finished: Result = " and the result.
                    if (Globals.eft.DeviceControlData.Length > 0)
                    {
                        this.lbInfo.Text = String.Format("finished: Result = {0} data = {1}", Globals.eft.DeviceControlResult, Globals.eft.DeviceControlData);
                    }
                    else
                    {
                        this.lbInfo.Text = String.Format("finished: Result = {0}", Globals.eft.DeviceControlResult);
                    }
                }
                else
                {
                    this.lbInfo.Text = String.Format("Error {0}: {1}", exceptionCode, Globals.eft.ExceptionMessage);
                }
            }

            // Completion 3 is the one that re-enables the groups disabled by the Init, Cont., Pre
            // Auth, Finalize and Reversal handlers.
            if (complCommand == 3)
            {
                if (exceptionCode == 0)
                {
                    // Card details are copied only when PetrolMode reads 2 at completion. Init
                    // sets 1 and Cont. sets 3, so this form never writes 2 itself.
                    if (Globals.eft.PetrolMode == 2)
                    {
                        gbCardInfo.Visible = true;
                        // Any ProcessingTarget above zero is shown as ECR; zero or a negative
                        // value is shown as EFT.
                        if (Globals.eft.ProcessingTarget > 0)
                        {
                            this.tbProcTarget.Text = "ECR";
                        }
                        else
                        {
                            this.tbProcTarget.Text = "EFT";
                        }

                        this.tbAppName.Text = Globals.eft.ApplicationName;
                        this.tbHash.Text = Globals.eft.CardPanHash;
                        this.tbPAN.Text = Globals.eft.CardNumber;
                        this.tbCardLanguage.Text = Globals.eft.CardLanguage;
                    }
                    gbStartTrx.Enabled = true;
                    gbTrxOutdoor.Enabled = true;
                }
                else
                {
                    // Failure re-enables the same groups as success, so a failed start does not
                    // leave its buttons locked.
                    gbStartTrx.Enabled = true;
                    gbTrxOutdoor.Enabled = true;
                }

                // The extra values are read from property group 31 after every completion 3,
                // whether or not it failed.
                tbRestrictionCodes.Text = Globals.eft.ReadProperty(31, 24);
                tbDriverNumber.Text = Globals.eft.ReadProperty(31, 21);
                tbMileage.Text = Globals.eft.ReadProperty(31, 22);
                tbFleetID.Text = Globals.eft.ReadProperty(31, 23);
                tbCarNumber.Text = Globals.eft.ReadProperty(31, 26);
            }
        }

        public void OnDeviceMsgEventHandler(int deviceMsgCode, string deviceMsg)
        {

        }

        /// <summary>
        /// deviceEventCode and applicationKey are not used; only HasCardInfos decides, and any
        /// value of 0 or below hides the card-info box.
        /// </summary>
        public void OnDeviceEvent(int deviceEventCode, string applicationKey)
        {
            if (Globals.eft.HasCardInfos > 0)
            {
                gbCardInfo.Visible = true;
                if (Globals.eft.ProcessingTarget > 0)
                {
                    this.tbProcTarget.Text = "ECR";
                }
                else
                {
                    this.tbProcTarget.Text = "EFT";
                }

                this.tbAppName.Text = Globals.eft.ApplicationName;
                this.tbHash.Text = Globals.eft.CardPanHash;
                this.tbPAN.Text = Globals.eft.CardNumber;
                this.tbCardLanguage.Text = Globals.eft.CardLanguage;
            }
            else
            {
                gbCardInfo.Visible = false;
            }
        }

        /// <summary>
        /// Passes the text unchanged to the main form's Display.
        /// </summary>
        public void Display(String text)
        {
            Globals.frmMain.Display(text);
        }

        /// <summary>
        /// Closing the form clears the Globals.frmIFSF reference.
        /// </summary>
        private void PetrolForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.frmIFSF = null;
        }
 
        /// <summary>
        /// The running text is shown first and is replaced only when the main form returns an error
        /// above zero. For example, Eject Card shows "DeviceControl (1, 5) running" and keeps it on
        /// a result of 0.
        /// </summary>
        private void DeviceControlRequest(int controlClass, int command)
        {
            lbInfo.Text = String.Format("DeviceControl ({0}, {1}) running", controlClass, command);
            int eftError = Globals.frmMain.DeviceControlRequest(controlClass, command);
            if (eftError > 0)
                lbInfo.Text = String.Format("Error {0}: {1}", eftError, ExceptionCodes.ErrorText(eftError, 0));
        }

        /// <summary>
        /// Writes one sale item's values into group 31 and sends nothing. The same property IDs are
        /// written by SetItem2, so the last button pressed wins.
        /// </summary>
        private void btSetItem1_Click(object sender, EventArgs e)
        {
            Globals.eft.WriteProperty(31, 12, "4");
            Globals.eft.WriteProperty(31, 13, "98.99");
            Globals.eft.WriteProperty(31, 14, "L");
            Globals.eft.WriteProperty(31, 15, "1.62");
            Globals.eft.WriteProperty(31, 16, "61.11");
            Globals.eft.WriteProperty(31, 18, "Fuel");
            Globals.eft.WriteProperty(31, 19, "2.30");
            Globals.eft.WriteProperty(31, 20, "123");
            Globals.eft.WriteProperty(31, 22, "5.14");
            Globals.eft.WriteProperty(31, 25, "abcd");
        }

        /// <summary>
        /// Uses the same ten property IDs as SetItem1 with different values, overwriting them.
        /// </summary>
        private void btSetItem2_Click(object sender, EventArgs e)
        {
            Globals.eft.WriteProperty(31, 12, "030");
            Globals.eft.WriteProperty(31, 13, "121.11");
            Globals.eft.WriteProperty(31, 14, "L");
            Globals.eft.WriteProperty(31, 15, "1.623");
            Globals.eft.WriteProperty(31, 16, "9999");
            Globals.eft.WriteProperty(31, 18, "Benzin Bleifrei");
            Globals.eft.WriteProperty(31, 19, "2.30");
            Globals.eft.WriteProperty(31, 20, "5");
            Globals.eft.WriteProperty(31, 22, "5.14");
            Globals.eft.WriteProperty(31, 25, "Hallo");
        }

        /// <summary>
        /// PetrolMode 1 is set before the request starts. Disabling gbStartTrx blocks a second
        /// start until completion 3 re-enables it.
        /// </summary>
        private void btInitPetrol_Click(object sender, EventArgs e)
        {
            Globals.eft.PetrolMode = 1;
            Globals.frmMain.TransactionRequest();
            gbStartTrx.Enabled = false;
        }

        /// <summary>
        /// Same as Init Petrol except that PetrolMode is set to 3.
        /// </summary>
        private void btContPetrol_Click(object sender, EventArgs e)
        {
            Globals.eft.PetrolMode = 3;
            Globals.frmMain.TransactionRequest();
            gbStartTrx.Enabled = false;
        }

        private void btOpenDialog_Click(object sender, EventArgs e)
        {
            DeviceControlRequest(10, 1);
        }

        private void btCloseDialog_Click(object sender, EventArgs e)
        {
            DeviceControlRequest(10, 2);
        }

        /// <summary>
        /// A non-numeric resource makes Convert.ToInt32 throw. It is reported and the show request
        /// (10, 3) is not sent.
        /// </summary>
        private void btShowDialog_Click(object sender, EventArgs e)
        {
            // The try block covers the property writes as well as the parse, so an exception from
            // any of them also stops the show request.
            try
            {
                int dialogResource = Convert.ToInt32(tbDialogResource.Text);
                Globals.eft.DialogResource = dialogResource;
                // Extra parameters are written only for resources 100, 101 and 110. The default
                // text 1018 sets DialogResource and nothing else before the show request.
                if (dialogResource == 100)
                {
                    Globals.eft.WriteProperty(32,
                                              3,
                                              "CHF");
                    Globals.eft.WriteProperty(32,
                                              4,
                                              "25.80");
                }
                if (dialogResource == 101)
                {
                    Globals.eft.WriteProperty(32,
                                              5,
                                              "4");
                    Globals.eft.WriteProperty(32,
                                              6,
                                              "HalloWallo");
                }

                if (dialogResource == 110)
                {
                    Globals.eft.DialogParameterCodeCheckType = "4";
                    Globals.eft.DialogParameterPetrolCardData3 = "007700000000=99000010017=0400000000000000000003000000699000000000000000000==0035600374530014010000000000";
                }
            }
            catch
            {
                Display("*** Error *** in Dialog Resource");
                return;
            }
            DeviceControlRequest(10, 3);
        }

        /// <summary>
        /// Pre Auth is the only outdoor action that sets CardRemoveIndicator to 1; Finalize and
        /// Reversal set it to 0 before requesting.
        /// </summary>
        private void btPreauth_Click(object sender, EventArgs e)
        {
            Globals.eft.CardRemoveIndicator = 1;
            Globals.TransactionType = "preauthorization";
            Globals.frmMain.TransactionRequest();
            gbTrxOutdoor.Enabled = false;
        }

        /// <summary>
        /// Sets CardRemoveIndicator to 0 and a different transaction type, then disables the
        /// outdoor group just as Pre Auth does.
        /// </summary>
        private void btFinalize_Click(object sender, EventArgs e)
        {
            Globals.eft.CardRemoveIndicator = 0;
            Globals.TransactionType = "debit-preaut";
            Globals.frmMain.TransactionRequest();
            gbTrxOutdoor.Enabled = false;
        }

        private void btEjectCard_Click(object sender, EventArgs e)
        {
            DeviceControlRequest(1, 5);
        }

        /// <summary>
        /// Same sequence as Finalize, with TransactionType "reversal".
        /// </summary>
        private void btReversal_Click(object sender, EventArgs e)
        {
            Globals.eft.CardRemoveIndicator = 0;
            Globals.TransactionType = "reversal";
            Globals.frmMain.TransactionRequest();
            gbTrxOutdoor.Enabled = false;
        }


        /// <summary>
        /// Fills the first card command's fields only; nothing is sent until Send Command issues
        /// request (10, 4).
        /// </summary>
        private void btSetCommand1_Click(object sender, EventArgs e)
        {
            Globals.eft.DialogCCOrderNumber = 1;
            Globals.eft.DialogCCCardReader = "ICC";
            Globals.eft.DialogCCCardCommand = "HalloWallo";
            Globals.eft.DialogCCExecutionResource = 101;
            Globals.eft.DialogCCNegativeResource = 102;
            Globals.eft.DialogCCPositiveResource = 103;
            Globals.eft.DialogCCPreResource = 104;
            Globals.eft.DialogCCPositiveAnswer = "Hallo";
            Globals.eft.DialogCCPositiveAnswer = "Wallo";
        }

        /// <summary>
        /// Sets the order number, reader, command and execution resource only. The other DialogCC
        /// fields written by SetCommand1 are not touched here.
        /// </summary>
        private void btSetCommand2_Click(object sender, EventArgs e)
        {
            Globals.eft.DialogCCOrderNumber = 2;
            Globals.eft.DialogCCCardReader = "ICC";
            Globals.eft.DialogCCCardCommand = "ABDCEFGH1234";
            Globals.eft.DialogCCExecutionResource = 110;
        }

        private void btSendCommand_Click(object sender, EventArgs e)
        {
            DeviceControlRequest(10, 4);
        }

        /// <summary>
        /// The first order number is read from (32, 31) and each following one from (32, 32). Each
        /// one is printed to the console with its response type from (32, 33), and the loop stops
        /// at the first empty value.
        /// </summary>
        private void btReadResponse_Click(object sender, EventArgs e)
        {
            string orderNr = Globals.eft.ReadProperty(32, 31);
            while (orderNr != "")
            {
                Console.WriteLine("OrderNr = " + orderNr);
                string responseType = Globals.eft.ReadProperty(32, 33);
                Console.WriteLine("ResponseType = " + responseType);
                orderNr = Globals.eft.ReadProperty(32, 32);
            }
        }
    }
}
