/*
 * Drives a currency-conversion transaction from a dialog. The start buttons copy the entered data
 * and a DccMode value onto Globals.eft, then call Globals.frmMain.TransactionRequest, and
 * OnCommandCompleteHandler later reacts to the completed command. When a successful completion
 * leaves DccMode at 2, the foreign amount is shown and the user picks a continue button; that
 * button sets mode 3 or 4 and requests the transaction again. Globals.TransactionType decides
 * whether the reservation or the credit inputs are shown, and closing the form clears
 * Globals.frmDCC.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    public class DCCForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button btPhase1;
        private Button btDCC;
        private GroupBox gbCredit;
        private TextBox tbDCCOrigDate;
        private Label label1;
        private GroupBox gbReserved;
        private TextBox tbTrxRefNum;
        private Label label2;
        private TextBox tbOrigAmount;
        private Label label3;
        private Button btDCCcont;
        private Button btCHFcont;
        private Button btAbort;
        private GroupBox gbForeign;
        private Label lbRate;
        private Label label4;
        private Label lbForeignAmount;
        private Label lbInfo;
        private Button btDCCExRate;

        public DCCForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Starts with only Phase 1 and Abort enabled among the flow buttons, and with the result
        /// panels hidden until a completion arrives.
        /// </summary>
        private void DCCForm_Load(object sender, EventArgs e)
        {
            btPhase1.Enabled = true;
            btAbort.Enabled = true;
            btCHFcont.Enabled = false;
            btDCCcont.Enabled = false;

            gbForeign.Visible = false;
            gbCredit.Visible = false;

            // Height is read from the reservation group's designer position before the group is
            // moved, so the form is cut off at that spot. The group then takes the credit group's
            // place. This works because UpdateDisplay never shows both groups, since
            // TransactionType cannot equal both strings.
            Height = gbReserved.Top;
            gbReserved.Top = gbCredit.Top;
            gbReserved.Visible = false;
            UpdateDisplay();
            // Hidden after UpdateDisplay so the designer placeholder text is not shown before any
            // result.
            lbInfo.Visible = false;
        }

        /// <summary>
        /// Shows and re-enables the input group that matches Globals.TransactionType and hides the
        /// other; any other type hides both. The date box is cleared first and, in credit mode,
        /// refilled with today's date from Globals.FormatDateYYYYMMDD, so each call overwrites a
        /// date the user typed.
        /// </summary>
        private void UpdateDisplay()
        {
            tbDCCOrigDate.Text = "";

            if (Globals.TransactionType == "reserved")
            {
                gbReserved.Visible = true;
                gbReserved.Enabled = true;
            }
            else
            {
                gbReserved.Visible = false;
            }
            if (Globals.TransactionType == "credit")
            {
                gbCredit.Visible = true;
                gbCredit.Enabled = true;
                tbDCCOrigDate.Text = Globals.FormatDateYYYYMMDD(System.DateTime.Now);
            }
            else
            {
                gbCredit.Visible = false;
            }
        }

        private void DCCForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.frmDCC = null;
        }

        /// <summary>
        /// Reacts only when complCommand is 3; other completed commands leave the form unchanged. A
        /// zero exceptionCode takes the success path, where the DccMode then on Globals.eft picks
        /// the next step. Mode 2 waits for the user's DCC or CHF choice. The other modes report the
        /// outcome and disable both continue buttons.
        /// </summary>
        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            if (complCommand == 3)
            {
                if (exceptionCode == 0)
                {
                    if (Globals.eft.DccMode == 2)
                    {
                        // ask if DCC or CHF Transaction
                        ShowFAmount();
                        btCHFcont.Enabled = true;
                        btDCCcont.Enabled = true;
                    }
                    else
                    {
                        // display transaction info
                        lbInfo.Visible = true;
                        btCHFcont.Enabled = false;
                        btDCCcont.Enabled = false;

                        if (Globals.eft.DccMode == 0) // DCC not enabled
                        {
                            lbInfo.Text = "a normal transaction was done";
                            gbForeign.Visible = false;
                        }
                        else if (Globals.eft.DccMode == 5) // DCC Transaction
                        {
                            lbInfo.Text = "a DCC transaction was done";
                            ShowFAmount();
                        }
                        else if (Globals.eft.DccMode == 6) // CHF transaction
                        {
                            lbInfo.Text = "a transaction was done in local currency";
                            gbForeign.Visible = false;
                        }
                    }
                    // Re-shows the input group that a start button disabled or hid, so the next
                    // transaction can be entered.
                    UpdateDisplay();
                }
                else  // not operational
                {
                    lbInfo.Visible = true;
                    btCHFcont.Enabled = false;
                    btDCCcont.Enabled = false;
                    // The failure text comes from Globals.eft.ExceptionMessage.
                    lbInfo.Text = Globals.eft.ExceptionMessage;
                }
            }
        }

        public void OnFunctionChange() // called from main form on manual change
        {
            UpdateDisplay();
        }

        /// <summary>
        /// Resets the result display, then sends a request with DccMode 1. DccOriginalDate is
        /// blanked first so that a date from an earlier credit request is not sent with another
        /// type.
        /// </summary>
        private void btPhase1_Click(object sender, EventArgs e)
        {
            lbInfo.Visible = false;
            btCHFcont.Enabled = false;
            btDCCcont.Enabled = false;
            gbForeign.Visible = false;

            Globals.eft.DccMode = 1;
            Globals.eft.DccOriginalDate = "";
            if (Globals.TransactionType == "reserved")
            {
                gbReserved.Visible = false;
                Globals.eft.TrxRefNum = tbTrxRefNum.Text;
                try {
                    // On a successful parse the group stays disabled until a completion calls
                    // UpdateDisplay.
                    gbReserved.Enabled = false;
                    // An empty or non-numeric amount throws here: it is reported, the group is
                    // shown again for a correction, and nothing is sent.
                    Globals.eft.AmountOrig = Convert.ToInt32(tbOrigAmount.Text);
                }
                catch {
                    Globals.Display("*** Error *** in original Amount");
                    UpdateDisplay();
                    return;
                }
            }
            else if (Globals.TransactionType == "credit")
            {
                gbCredit.Enabled = false;
                Globals.eft.DccOriginalDate = tbDCCOrigDate.Text;
            }

            // Reached only when the inputs were copied without error; the result comes back later
            // through OnCommandCompleteHandler.
            Globals.frmMain.TransactionRequest();
        }

        private void btAbort_Click(object sender, EventArgs e)
        {
            // Abort is sent only while waiting for the DCC or CHF choice (mode 2) or when
            // Globals.eft.Status is 3; otherwise the click does nothing.
            if (Globals.eft.DccMode == 2)
            {
                Globals.eft.Abort();
            }
            else if (Globals.eft.Status == 3)
            {
                Globals.eft.Abort();
            }
        }

        private void btCHFcont_Click(object sender, EventArgs e)
        {
            // Mode 4 answers the mode-2 prompt with the local-currency path and repeats the
            // request. This button is enabled only after such a prompt.
            Globals.eft.DccMode = 4;
            Globals.frmMain.TransactionRequest();
        }

        private void btDCCcont_Click(object sender, EventArgs e)
        {
            // Mode 3 answers the mode-2 prompt with the DCC path and repeats the request.
            Globals.eft.DccMode = 3;
            Globals.frmMain.TransactionRequest();
        }

        /// <summary>
        /// Follows the same steps as btPhase1_Click, but starts directly with mode 3 instead of the
        /// mode-1 first phase.
        /// </summary>
        private void btDCC_Click(object sender, EventArgs e)
        {
            lbInfo.Visible = false;
            btCHFcont.Enabled = false;
            btDCCcont.Enabled = false;
            gbForeign.Visible = false;

            Globals.eft.DccMode = 3;
            Globals.eft.DccOriginalDate = "";
            if (Globals.TransactionType == "reserved")
            {
                gbReserved.Visible = false;
                Globals.eft.TrxRefNum = tbTrxRefNum.Text;
                try {
                    Globals.eft.AmountOrig = Convert.ToInt32(tbOrigAmount.Text);
                }
                catch {
                    Globals.Display("*** Error *** in original Amount");
                    UpdateDisplay();
                    return;
                }
            }
            else if (Globals.TransactionType == "credit")
            {
                gbCredit.Visible = false;
                Globals.eft.DccOriginalDate = tbDCCOrigDate.Text;
            }

            Globals.frmMain.TransactionRequest();
        }

        /// <summary>
        /// Turns the integer amount and rate, plus their decimal exponents, into decimal text. Each
        /// value is divided by 10 once per exponent step and printed with that many decimals.
        /// Example: DccAmount 12345 with DccAmountExp 2 gives 123.45 via format F2, and DccExrate
        /// 10850 with DccExrateExp 4 gives 1.0850. An exponent of 0 skips the loop and prints a
        /// whole number.
        /// </summary>
        private void ShowFAmount()
        {
            gbForeign.Visible = true;
            double amt = Globals.eft.DccAmount;
            int amtexp = Globals.eft.DccAmountExp;
            for (int i = amtexp; i > 0; i--)
            {
                amt = amt / 10;
            }
            string s = "F" + amtexp;
            lbForeignAmount.Text = Globals.eft.DccCurrency + " " + amt.ToString(s);
            double rate = Globals.eft.DccExrate;
            int rateexp = Globals.eft.DccExrateExp;
            for (int i = rateexp; i > 0; i--)
            {
                rate = rate / 10;
            }
            string sRate = "F" + rateexp;
            // The left side of the rate, 1, uses the amount's format, so with amount exponent 2 it
            // reads 1.00.
            lbRate.Text = Globals.eft.DccCurrency + " " + 1d.ToString(s) + " = " + Globals.eft.Currency + " " + rate.ToString(sRate);
        }

        private void btDCCExRate_Click(object sender, EventArgs e)
        {
            // Forwards the request to Globals.frmMain.DeviceControlRequest with arguments 5 and 1;
            // this form changes none of its own controls here.
            Globals.frmMain.DeviceControlRequest(5, 1);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if(components != null)
                    components.Dispose();
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.btPhase1 = new System.Windows.Forms.Button();
            this.btDCC = new System.Windows.Forms.Button();
            this.gbCredit = new System.Windows.Forms.GroupBox();
            this.tbDCCOrigDate = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbReserved = new System.Windows.Forms.GroupBox();
            this.tbOrigAmount = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbTrxRefNum = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btDCCcont = new System.Windows.Forms.Button();
            this.btCHFcont = new System.Windows.Forms.Button();
            this.btAbort = new System.Windows.Forms.Button();
            this.gbForeign = new System.Windows.Forms.GroupBox();
            this.lbRate = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbForeignAmount = new System.Windows.Forms.Label();
            this.lbInfo = new System.Windows.Forms.Label();
            this.btDCCExRate = new System.Windows.Forms.Button();
            this.gbCredit.SuspendLayout();
            this.gbReserved.SuspendLayout();
            this.gbForeign.SuspendLayout();
            this.SuspendLayout();
            // 
            // btPhase1
            // 
            this.btPhase1.Location = new System.Drawing.Point(237, 40);
            this.btPhase1.Name = "btPhase1";
            this.btPhase1.Size = new System.Drawing.Size(95, 26);
            this.btPhase1.TabIndex = 0;
            this.btPhase1.Text = "Start Phase 1";
            this.btPhase1.UseVisualStyleBackColor = true;
            this.btPhase1.Click += new System.EventHandler(this.btPhase1_Click);
            // 
            // btDCC
            // 
            this.btDCC.Location = new System.Drawing.Point(237, 72);
            this.btDCC.Name = "btDCC";
            this.btDCC.Size = new System.Drawing.Size(95, 23);
            this.btDCC.TabIndex = 1;
            this.btDCC.Text = "Start DCC";
            this.btDCC.UseVisualStyleBackColor = true;
            this.btDCC.Click += new System.EventHandler(this.btDCC_Click);
            // 
            // gbCredit
            // 
            this.gbCredit.Controls.Add(this.tbDCCOrigDate);
            this.gbCredit.Controls.Add(this.label1);
            this.gbCredit.Location = new System.Drawing.Point(12, 40);
            this.gbCredit.Name = "gbCredit";
            this.gbCredit.Size = new System.Drawing.Size(200, 100);
            this.gbCredit.TabIndex = 2;
            this.gbCredit.TabStop = false;
            this.gbCredit.Text = "Credit Properties";
            // 
            // tbDCCOrigDate
            // 
            this.tbDCCOrigDate.Location = new System.Drawing.Point(26, 48);
            this.tbDCCOrigDate.Name = "tbDCCOrigDate";
            this.tbDCCOrigDate.Size = new System.Drawing.Size(100, 20);
            this.tbDCCOrigDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "DCC Original Date";
            // 
            // gbReserved
            // 
            this.gbReserved.Controls.Add(this.tbOrigAmount);
            this.gbReserved.Controls.Add(this.label3);
            this.gbReserved.Controls.Add(this.tbTrxRefNum);
            this.gbReserved.Controls.Add(this.label2);
            this.gbReserved.Location = new System.Drawing.Point(12, 311);
            this.gbReserved.Name = "gbReserved";
            this.gbReserved.Size = new System.Drawing.Size(200, 120);
            this.gbReserved.TabIndex = 3;
            this.gbReserved.TabStop = false;
            this.gbReserved.Text = "Reservation Information";
            // 
            // tbOrigAmount
            // 
            this.tbOrigAmount.Location = new System.Drawing.Point(15, 94);
            this.tbOrigAmount.Name = "tbOrigAmount";
            this.tbOrigAmount.Size = new System.Drawing.Size(115, 20);
            this.tbOrigAmount.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Original Amount";
            // 
            // tbTrxRefNum
            // 
            this.tbTrxRefNum.Location = new System.Drawing.Point(15, 41);
            this.tbTrxRefNum.Name = "tbTrxRefNum";
            this.tbTrxRefNum.Size = new System.Drawing.Size(115, 20);
            this.tbTrxRefNum.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Original TrxRefNumber:";
            // 
            // btDCCcont
            // 
            this.btDCCcont.Location = new System.Drawing.Point(239, 181);
            this.btDCCcont.Name = "btDCCcont";
            this.btDCCcont.Size = new System.Drawing.Size(93, 23);
            this.btDCCcont.TabIndex = 4;
            this.btDCCcont.Text = "DCC Continue";
            this.btDCCcont.UseVisualStyleBackColor = true;
            this.btDCCcont.Click += new System.EventHandler(this.btDCCcont_Click);
            // 
            // btCHFcont
            // 
            this.btCHFcont.Location = new System.Drawing.Point(239, 210);
            this.btCHFcont.Name = "btCHFcont";
            this.btCHFcont.Size = new System.Drawing.Size(93, 23);
            this.btCHFcont.TabIndex = 4;
            this.btCHFcont.Text = "CHF Continue";
            this.btCHFcont.UseVisualStyleBackColor = true;
            this.btCHFcont.Click += new System.EventHandler(this.btCHFcont_Click);
            // 
            // btAbort
            // 
            this.btAbort.Location = new System.Drawing.Point(240, 253);
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size(92, 23);
            this.btAbort.TabIndex = 5;
            this.btAbort.Text = "Abort";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            // 
            // gbForeign
            // 
            this.gbForeign.Controls.Add(this.lbRate);
            this.gbForeign.Controls.Add(this.label4);
            this.gbForeign.Controls.Add(this.lbForeignAmount);
            this.gbForeign.Location = new System.Drawing.Point(12, 176);
            this.gbForeign.Name = "gbForeign";
            this.gbForeign.Size = new System.Drawing.Size(200, 100);
            this.gbForeign.TabIndex = 6;
            this.gbForeign.TabStop = false;
            this.gbForeign.Text = "Transaction in foreign currency";
            // 
            // lbRate
            // 
            this.lbRate.AutoSize = true;
            this.lbRate.Location = new System.Drawing.Point(14, 67);
            this.lbRate.Name = "lbRate";
            this.lbRate.Size = new System.Drawing.Size(38, 13);
            this.lbRate.TabIndex = 2;
            this.lbRate.Text = "lbRate";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Rate:";
            // 
            // lbForeignAmount
            // 
            this.lbForeignAmount.AutoSize = true;
            this.lbForeignAmount.Location = new System.Drawing.Point(14, 26);
            this.lbForeignAmount.Name = "lbForeignAmount";
            this.lbForeignAmount.Size = new System.Drawing.Size(86, 13);
            this.lbForeignAmount.TabIndex = 0;
            this.lbForeignAmount.Text = "lbForeignAmount";
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = System.Drawing.Color.White;
            this.lbInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbInfo.Location = new System.Drawing.Point(16, 151);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(316, 23);
            this.lbInfo.TabIndex = 7;
            this.lbInfo.Text = "label5";
            // 
            // btDCCExRate
            // 
            this.btDCCExRate.Location = new System.Drawing.Point(12, 8);
            this.btDCCExRate.Name = "btDCCExRate";
            this.btDCCExRate.Size = new System.Drawing.Size(200, 26);
            this.btDCCExRate.TabIndex = 8;
            this.btDCCExRate.Text = "Get Exchange Rate Table";
            this.btDCCExRate.UseVisualStyleBackColor = true;
            this.btDCCExRate.Click += new System.EventHandler(this.btDCCExRate_Click);
            // 
            // DCCForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 446);
            this.Controls.Add(this.btDCCExRate);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.gbForeign);
            this.Controls.Add(this.btAbort);
            this.Controls.Add(this.btCHFcont);
            this.Controls.Add(this.btDCCcont);
            this.Controls.Add(this.gbReserved);
            this.Controls.Add(this.gbCredit);
            this.Controls.Add(this.btDCC);
            this.Controls.Add(this.btPhase1);
            this.Name = "DCCForm";
            this.Text = "Direct Currency Conversion (DCC)";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DCCForm_FormClosed);
            this.Load += new System.EventHandler(this.DCCForm_Load);
            this.gbCredit.ResumeLayout(false);
            this.gbCredit.PerformLayout();
            this.gbReserved.ResumeLayout(false);
            this.gbReserved.PerformLayout();
            this.gbForeign.ResumeLayout(false);
            this.gbForeign.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
