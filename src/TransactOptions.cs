/*
 * Mirrors transaction settings kept in the shared Globals class and its eft object in a form. On
 * load it copies Globals into the controls, and each control's change handler writes straight
 * back, so Globals holds the latest edit without waiting for the form to close. Free-text fields
 * are not pushed anywhere; other code reads them on demand through the Get methods. Closing the
 * form clears the shared form reference in Globals.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    public partial class TransactOptions : Form
    {
        public TransactOptions()
        {
            InitializeComponent();
        }
        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
        }
        /// <summary>
        /// Setting Checked or Text here raises the change handlers wired in InitializeComponent, so
        /// loading also writes these values back. For example, checking cbSuppressPrint sets
        /// Globals.eft.SuppressReceiptOnTrm to 1 as well.
        /// </summary>
        private void TransactOptions_Load(object sender, EventArgs e)
        {
            if (Globals.SuppressReceiptOnTrm > 0)
                cbSuppressPrint.Checked = true;
            if ((Globals.TransactionOptions & 0x04) != 0)
                cbActivateTIP.Checked = true;
            tbECRSeqCnt.Text = Globals.ECRSeqCounter.ToString();
            switch (Globals.ECRSeqCounterMode)
            {
                case (Globals.ECRSeqCounterModeE.none): rbUnused.Checked = true; break;
                case (Globals.ECRSeqCounterModeE.notincr): rbNotIncr.Checked = true; break;
                case (Globals.ECRSeqCounterModeE.increment): rbIncr.Checked = true; break;
            }
        }

        private void cbSuppressPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the eft object and the Globals copy in step, which Load later reads to restore
            // the checkbox.
            Globals.eft.SuppressReceiptOnTrm = cbSuppressPrint.Checked ? 1 : 0;
            Globals.SuppressReceiptOnTrm = cbSuppressPrint.Checked ? 1 : 0;
        }

        /// <summary>
        /// An empty box gives null, but whitespace only gives an empty string, because trimming
        /// happens after the null-or-empty test.
        /// </summary>
        public string GetRefNo()
        {
            string s = tbRefNo.Text;
            if (string.IsNullOrEmpty(s))
            {
                return null;
            }
            return s.Trim();
        }

        /// <summary>
        /// Builds the track string from the card and expiry boxes. For example, "123" and "2512"
        /// give ";123=2512?0". When the box is unchecked it returns null.
        /// </summary>
        public string GetManualCardData()
        {
            if (cbManual.Checked == true)
                return ";" + tbCardData.Text.Trim() + "=" + tbExp.Text.Trim() + "?0";
            else
                return null;
        }
        public string GetCvc()
        {
            return tbCVC.Text.Trim();
        }

        /// <summary>
        /// The default text "00" parses to 0, and any unparsable or empty text also gives 0.
        /// </summary>
        public int GetAmountOther()
        {
            try
            {
                return Convert.ToInt32(tbAmountOther.Text);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Setting Text fires tbECRSeqCnt_TextChanged, which parses the value back into
        /// Globals.ECRSeqCounter.
        /// </summary>
        public void SetEcrSeqCounter()
        {
            tbECRSeqCnt.Text = Globals.ECRSeqCounter.ToString();
        }


        /// <summary>
        /// The default text "-1" returns -1, but unparsable text returns 0, not -1.
        /// </summary>
        public int GetAccountIndex()
        {
            try
            {
                return Convert.ToInt32(tbAccountIndex.Text);
            }
            catch
            {
                return 0;
            }
        }


        public string GetAddMerchantData()
        {
            return tbAddMerchantData.Text.Trim();
        }
        public string GetAuthCode()
        {
            return tbAuthCode.Text.Trim();
        }

        /// <summary>
        /// Bit 0x04 is set with OR. It is cleared by subtraction only when set, since subtracting a
        /// clear bit would borrow from the others. For example, 0x24 unchecked becomes 0x20.
        /// </summary>
        private void cbActivateTIP_CheckedChanged(object sender, EventArgs e)
        {
            if (cbActivateTIP.Checked)
                Globals.TransactionOptions = Globals.TransactionOptions | 0x04;
            else if ((Globals.TransactionOptions & 0x04) != 0)
                Globals.TransactionOptions = Globals.TransactionOptions - 0x04;
        }
        /// <summary>
        /// A checked box sets the count to 1; an unchecked box sets it to 0.
        /// </summary>
        private void cbInstalment_CheckedChanged(object sender, EventArgs e)
        {
            Globals.NbrInstalments = cbInstalment.Checked ? 1 : 0;
        }

        /// <summary>
        /// Same set and clear pattern as TIP, on bit 0x40.
        /// </summary>
        private void cbPartialApproval_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPartialApproval.Checked)
                Globals.TransactionOptions = Globals.TransactionOptions | 0x40;
            else if ((Globals.TransactionOptions & 0x40) != 0)
                Globals.TransactionOptions = Globals.TransactionOptions - 0x40;
        }

        /// <summary>
        /// Same set and clear pattern, on bit 0x20.
        /// </summary>
        private void cbDevPanKeyEntry_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDevPanKeyEntry.Checked)
                Globals.TransactionOptions = Globals.TransactionOptions | 0x20;
            else if ((Globals.TransactionOptions & 0x20) != 0)
                Globals.TransactionOptions = Globals.TransactionOptions - 0x20;
        }

        private void cbCardRemoveIndicator_CheckedChanged(object sender, EventArgs e)
        {
            if (cbCardRemoveIndicator.Checked)
                Globals.eft.CardRemoveIndicator = 1;
            else
                Globals.eft.CardRemoveIndicator = 0;
        }

        /// <summary>
        /// Drops the shared reference, so code reading Globals.frmTransactOptions sees null once
        /// this form is gone.
        /// </summary>
        private void TransactOptions_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.frmTransactOptions = null;
        }

        /// <summary>
        /// Runs on every keystroke, so partial input such as "-" or an empty box stores 0 until the
        /// text parses.
        /// </summary>
        private void tbECRSeqCnt_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Globals.ECRSeqCounter = Convert.ToInt32(tbECRSeqCnt.Text);
            }
            catch
            {
                Globals.ECRSeqCounter = 0;
            }
        }

        /// <summary>
        /// CheckedChanged fires for both the newly checked and the unchecked button, so only the
        /// checked one writes the mode.
        /// </summary>
        private void rbIncr_CheckedChanged(object sender, EventArgs e)
        {
            if (rbIncr.Checked)
                Globals.ECRSeqCounterMode = Globals.ECRSeqCounterModeE.increment;
        }

        private void rbNotIncr_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNotIncr.Checked)
                Globals.ECRSeqCounterMode = Globals.ECRSeqCounterModeE.notincr;
        }

        private void rbUnused_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUnused.Checked)
                Globals.ECRSeqCounterMode = Globals.ECRSeqCounterModeE.none;
        }

        private void btSetAlias_Click(object sender, EventArgs e)
        {
            Globals.eft.SaferpayAlias = "YOUR_SAFERPAY_ALIAS";
        }

        private void btSetRecurring_Click(object sender, EventArgs e)
        {
            Globals.eft.SaferpayRecurring = 1;
        }

        private void btSetSixRefEp2_Click(object sender, EventArgs e)
        {
            Globals.eft.SixTrxRefNum = "2:2:1:77894969830";
        }

        private void btSetSixRefSP_Click(object sender, EventArgs e)
        {
            Globals.eft.SixTrxRefNum = "0:0:3:rS2QQhAzrz7lvA8xQn9Gb7CC9xEA";
        }

        private void btSetLastSixRef_Click(object sender, EventArgs e)
        {
            Globals.eft.SixTrxRefNum = Globals.eft.SixTrxRefNum;
        }
    }
}
