/*
 * Lists the voucher services the terminal reports and lets the user pick one as the top-up issuer.
 * Clicking the Services button sends a device-control request through the main form. When a
 * matching completion arrives, OnCommandCompleteHandler fills both the list box and the issuer
 * combo box from Globals.eft.DeviceControlData. Picking an entry stores it in TopupIssuerName, and
 * closing the form clears Globals.frmMobileLoad.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    public partial class MobileLoadForm : Form
    {
        public string TopupIssuerName = "";

        public MobileLoadForm()
        {
            InitializeComponent();
        }

        private void MobileLoadForm_Load(object sender, EventArgs e)
        {
            lbServices.Items.Clear();
        }


        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            if (exceptionCode == 0)
            {
                // Reacts only when Globals.complCommand is 8 and the last device-control call was
                // GetApplicationList in the transaction services class.
                if ((Globals.complCommand == 8) &&
                    (Globals.eft.DeviceControlClass == DeviceControlClasses.TransactionServices) &&
                    (Globals.eft.DeviceControlCommand == DeviceControlTransactionCommands.GetApplicationList))
                {
                    ShowVoucherServices();
                }
            }
        }

        private void ShowVoucherServices()
        {
            lbServices.Items.Clear();
            cbService.Items.Clear();
            if (Globals.eft.DeviceControlResult == 0x0)
            {
                // The data is a ';'-separated list of entries with ','-separated fields. For
                // "A,x,y;B,z" the list box shows "A" padded to 18 characters followed by "x, y",
                // then "B" padded followed by "z", and the combo box gets "A" and "B".
                string[] appItems = Globals.eft.DeviceControlData.Split(';');
                foreach(string si in appItems)
                {
                    string[] item = si.Split(',');
                    int cntFld = 0;
                    string itemText = "";
                    foreach(string fld in item)
                    {
                        if(cntFld == 0)
                        {
                            // Left-aligns the first field in 18 columns so the Courier New list
                            // lines up; longer names are not cut.
                            itemText = string.Format("{0,-18}",fld);
                            cbService.Items.Add(fld);
                        }
                        else if(cntFld == 1)
                        {
                            itemText += fld;
                        }
                        else
                            itemText += ", " + fld;
                        cntFld++;
                    }
                    lbServices.Items.Add(itemText);
                }

            }
            if(cbService.Items.Count > 0)
            {
                // Selecting the first issuer raises SelectedIndexChanged, so TopupIssuerName is
                // set without user action; on a nonzero result both controls stay empty and
                // nothing is selected.
                cbService.SelectedIndex = 0;
            }
        }

        private void MobileLoadForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Globals.frmMobileLoad = null;
        }

        private void btAppList_Click(object sender, EventArgs e)
        {
            Globals.frmMain.DeviceControlRequest(DeviceControlClasses.TransactionServices, DeviceControlTransactionCommands.GetApplicationList);
        }

        private void cbService_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selected = (string)cbService.SelectedItem;
            if (selected != null)
            {
                TopupIssuerName = selected;
            }
        }

        private void cbService_TextChanged(object sender, EventArgs e)
        {
            // Reads SelectedItem rather than the typed text, so free text that selects no item
            // leaves TopupIssuerName unchanged.
            string selected = (string)cbService.SelectedItem;
            if (selected != null)
            {
                TopupIssuerName = selected;
            }
        }
    }
}
