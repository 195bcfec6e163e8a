/*
 * Keeps shared settings on Globals and Globals.eft in step with the Options dialog. On load the
 * current values are copied into the controls, and from then on each change handler writes its
 * value back at once. Receipt options and auto mode are integer bit masks. SetPrinterOption and
 * ReadPrinterOption pack and unpack the receipt bits. Each auto-mode check box carries its bit
 * value in Tag, and the boxes and the numeric text box update each other in both directions.
 * Closing the form clears Globals.frmOptions.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    public partial class OptionsForm : Form
    {
        /// <summary>
        /// Set while one auto-mode handler is updating controls. Setting Checked fires
        /// automode_CheckedChanged, and setting tbNAutoMode.Text fires tbNAutoMode_TextChanged, so
        /// without this guard the two would keep re-triggering each other.
        /// </summary>
        bool autoModeChanging;

        public OptionsForm()
        {
            InitializeComponent();
        }
        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
        }

        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // Each assignment here fires the control's change handler, which writes the same value
            // straight back to Globals. The tbNAutoMode assignment also ticks the matching
            // auto-mode boxes, and selecting index 0 sets the language to the first item.
            tbDriverAddress.Text = Globals.DriverAddress;
            tbNAutoMode.Text = Globals.AutoMode.ToString();
            tbPrinterWidth.Text = Globals.PrinterWidth.ToString();
            cbLanguage.SelectedIndex = 0;

            ReadPrinterOption();
        }

        private void OptionsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the shared reference to this form once it is closed.
            Globals.frmOptions = null;
        }

        private void tbDriverAddress_TextChanged(object sender, EventArgs e)
        {
            Globals.DriverAddress = tbDriverAddress.Text;
        }

        private void tbPrinterWidth_TextChanged(object sender, EventArgs e)
        {
            // Empty or non-numeric text throws and is ignored, so the last valid width stays in
            // place.
            try {
                Globals.PrinterWidth = Convert.ToInt32(tbPrinterWidth.Text);
            } catch {
            }
        }


        private void cbPrintFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetPrinterOption();
        }

        private void cbSuppressHeader_CheckedChanged(object sender, EventArgs e)
        {
            SetPrinterOption();
        }

        private void cbSuppressSig_CheckedChanged(object sender, EventArgs e)
        {
            SetPrinterOption();
        }

        private void cbSuppressECRInfo_CheckedChanged(object sender, EventArgs e)
        {
            SetPrinterOption();
        }

        private void cbSuppressEFTInfo_CheckedChanged(object sender, EventArgs e)
        {
            SetPrinterOption();
        }

        /// <summary>
        /// Base value 64 is always set. Example: Compact (index 1) with Suppress Signature checked
        /// gives 64 + 512 + 4 = 580. Index 0 or -1 adds no format bit.
        /// </summary>
        private void SetPrinterOption()
        {
            int option = 64;

            switch (cbPrintFormat.SelectedIndex)
            {
                case 1:
                    option += 512;
                    break;
                case 2:
                    option += 1024;
                    break;
                case 3:
                    option += 2048;
                    break;
            }

            if (cbSuppressHeader.Checked){
                option += 1;
            }

            if (cbSuppressSig.Checked){
                option += 4;
            }

            if (cbSuppressECRInfo.Checked){
                option += 128;
            }

            if (cbSuppressEFTInfo.Checked){
                option += 256;
            }

            Globals.eft.ReceiptOptions = option;
        }
        private void ReadPrinterOption(){
            // The mask is read into a local first. Setting the controls below fires
            // SetPrinterOption, which rewrites ReceiptOptions, and those rewrites must not change
            // the later bit tests. The format bits are tested in the order 512, 1024, 2048, and
            // the first match wins.
            int option = Globals.eft.ReceiptOptions;
            if ((option & 512) != 0){
                cbPrintFormat.SelectedIndex = 1;
            } else if ((option & 1024) != 0){
                cbPrintFormat.SelectedIndex = 2;
            } else if ((option & 2048) != 0){
                cbPrintFormat.SelectedIndex = 3;
            } else{
                cbPrintFormat.SelectedIndex = 0;
            }
            cbSuppressHeader.Checked = ((option & 1) != 0);
            cbSuppressSig.Checked = ((option & 4) != 0);
            cbSuppressECRInfo.Checked = ((option & 128) != 0);
            cbSuppressEFTInfo.Checked = ((option & 256) != 0);
        }


        private void automode_CheckedChanged(object sender, EventArgs e)
        {
            CalcNumericAutomode();
        }

        private void tbNAutoMode_TextChanged(object sender, EventArgs e)
        {
            if (autoModeChanging){
                return;
            }
            autoModeChanging = true;

            int num = 0;
            try{
                // Text that does not parse leaves the boxes and Globals.AutoMode unchanged.
                num = Convert.ToInt32(tbNAutoMode.Text);
            } catch{
                // The flag must be reset before the early return, or both handlers would stay
                // blocked.
                autoModeChanging = false;
                return;
            }

            foreach (var ctrl in gbAutoMode.Controls){
                // Only check boxes are used; the label and text box in the group are skipped. A
                // Tag that does not parse counts as 0, so that box is unchecked.
                if (ctrl.GetType().Name == "CheckBox"){
                    int n = 0;
                    try{
                        n = Convert.ToInt32(((CheckBox)ctrl).Tag);
                    } catch{
                    }
                    // Example: 515 = 512 + 2 + 1 checks AUTOMAT, TEST_CONNECTION and DEFAULT.
                    if ((num & n) != 0){
                        ((CheckBox)ctrl).Checked = true;
                    } else{
                        ((CheckBox)ctrl).Checked = false;
                    }
                }
            }
            Globals.AutoMode = num;

            autoModeChanging = false;
        }

        private void CalcNumericAutomode()
        {
            if (autoModeChanging){
                return;
            }
            autoModeChanging = true;

            int num = 0;

            foreach (var ctrl in gbAutoMode.Controls)
            {
                if (ctrl.GetType().Name == "CheckBox" && ((CheckBox)ctrl).Checked)
                {
                    try
                    {
                        // The tags are distinct powers of two, so this sum equals a bitwise OR of
                        // the checked bits.
                        num += Convert.ToInt32(((CheckBox)ctrl).Tag);
                    }
                    catch
                    {
                    }
                }
            }
            // The guard is still set here, so the TextChanged handler this fires returns without
            // re-ticking the boxes.
            tbNAutoMode.Text = num.ToString();
            Globals.AutoMode = num;

            autoModeChanging = false;
        }

        private void tbDT1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The default text "00" parses to 0.
                Globals.eft.DisplayText1 = Convert.ToInt32(tbDT1.Text);
            }
            catch
            {
            }
        }

        private void tbDT2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Globals.eft.DisplayText2 = Convert.ToInt32(tbDT2.Text);
            }
            catch
            {
            }
        }

        private void cbLanguage_TextChanged(object sender, EventArgs e)
        {
            // The combo box accepts typed text, so any value is passed through, not only the four
            // listed items.
            Globals.eft.Language = cbLanguage.Text;
        }

        private void tbTrxTimeout_TextChanged(object sender, EventArgs e)
        {
            try
            {
                Globals.eft.TrxTimeout = Convert.ToInt32(tbTrxTimeout.Text);
            }
            catch
            {
            }
        }

        private void cbCommitRequired_CheckedChanged(object sender, EventArgs e)
        {
            // Stored as an integer, 1 or 0.
            Globals.CommitRequired = (cbCommitRequired.Checked ? 1 : 0);
        }
    }
}
