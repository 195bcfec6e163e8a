/*
 * Drives PayMobile device-access requests through Globals.eft and reacts to their completions.
 * Each button fills a PaymitCValue from the AID, Device, TextID, Soundprofil and TimeOut boxes and
 * turns it into a request string. The send path puts that string in Globals.eft.DeviceAccessData,
 * logs it and calls DeviceAccess("PayMob"). OnCommandCompleteHandler continues multi-step chains
 * kept in paymitConsumerData: a consumer request followed by one coupon retrieval per coupon, or
 * an open coupon list followed by one add per grid row, then the transaction. The coupon grid is
 * shared state: retrieved coupons fill it, the user edits it, and it is read back when the coupons
 * are sent.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    public partial class PaymitForm : Form
    {
        /// <summary>
        /// Holds the request chain in progress. Its function field decides which branch of
        /// OnCommandCompleteHandler handles the next device-access completion. When it is null, a
        /// completion is only logged.
        /// </summary>
        private PaymitCValue paymitConsumerData;
        public PaymitForm()
        {
            InitializeComponent();
        }

        private void PaymitForm_Load(object sender, EventArgs e)
        {

        }

        private void PaymitForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the global reference so Globals.frmPaymit no longer points to this closed
            // form.
            Globals.frmPaymit = null;
        }

        /// <summary>
        /// Counts every line ever added to lbReqResp. It is never reset and no line is ever
        /// removed, so it matches the item count.
        /// </summary>
        private int listCount;

        public void Display(String text)
        {
            lbReqResp.Items.Add(text);
            // The post-increment compares the old count, so scrolling starts on the 14th line. At
            // that point listCount becomes 14 and TopIndex becomes 2, which keeps the last 12
            // lines (indices 2 to 13) in view.
            if (listCount++ > 12)
            {
                lbReqResp.TopIndex = listCount - 12;
            }
        }

        public void DisplayReq(String text)
        {
            Display("-> " + text);
        }

        public void DisplayResp(String text)
        {
            Display("<- " + text);
        }

        /// <summary>
        /// complCommand 11 is the device-access completion that continues the coupon chains.
        /// complCommand 3 is the transaction completion that updates the loyalty panels. Any other
        /// value is ignored.
        /// </summary>
        public void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            int i;
            Int32 couponCount;
            // Handling for device access
            if (complCommand == 11)
            {
                // On an error only the message is logged. paymitConsumerData keeps its function,
                // so the chain stalls here until a button restarts it.
                if (exceptionCode == 0)
                {
                    DisplayResp(Globals.eft.DeviceAccessData);
                    // Initiate, Abort and every prepare button set this to null. Responses to
                    // those requests therefore only appear in the log.
                    if (paymitConsumerData != null)
                    {
                        if (paymitConsumerData.function == PaymitCValue.Functions.Request)
                        {
                            // clear coupons from last sale
                            dgwCoupons.Rows.Clear();
                            // request is done
                            // get the response values
                            paymitConsumerData.SetPaymitValues(Globals.eft.DeviceAccessData);
                            // Follow-up requests are sent only when the response carries error
                            // code "00". CouponsCount is read after SetPaymitValues has parsed the
                            // response.
                            if (paymitConsumerData.ErrorCode == "00")
                            {
                                // get first coupon
                                if (paymitConsumerData.CouponsCount > 0)
                                {
                                    // Switching the function before returning routes the next
                                    // completion into the RetrieveCouponItem branch. Each coupon
                                    // then arrives in its own response.
                                    paymitConsumerData.function = PaymitCValue.Functions.RetrieveCouponItem;
                                    String s = paymitConsumerData.GetPaymitString();
                                    Globals.eft.DeviceAccessData = s;
                                    DisplayReq(s);
                                    Globals.eft.DeviceAccess("PayMob");
                                    return;
                                }
                            }
                        }
                        else if (paymitConsumerData.function == PaymitCValue.Functions.RetrieveCouponItem)
                        {
                            // coupon received show them in grid view

                            // get the response values
                            paymitConsumerData.SetPaymitValues(Globals.eft.DeviceAccessData);
                            if (paymitConsumerData.ErrorCode == "00")
                            {
                                dgwCoupons.Visible = true;
                                // Each coupon gets amount 0, currency "CHF" and an empty reason.
                                // The user edits the amount and picks a reason in the grid before
                                // the coupons are sent back.
                                dgwCoupons.Rows.Add(new object[] { paymitConsumerData.CouponName, 0, "CHF", "" });
                                // Retrieval continues while CouponsCount exceeds Coupons.Count.
                                // The chain ends only once Coupons.Count reaches CouponsCount or a
                                // response is not "00".
                                if (paymitConsumerData.CouponsCount > paymitConsumerData.Coupons.Count)
                                {
                                    paymitConsumerData.function = PaymitCValue.Functions.RetrieveCouponItem;
                                    String s = paymitConsumerData.GetPaymitString();
                                    Globals.eft.DeviceAccessData = s;
                                    DisplayReq(s);
                                    Globals.eft.DeviceAccess("PayMob");
                                    return;
                                }
                            }
                        }
                        else if (paymitConsumerData.function == PaymitCValue.Functions.OpenCouponList  || paymitConsumerData.function ==  PaymitCValue.Functions.AddCouponItem)
                        {
                            // CouponItemIndex counts AddCouponItem requests already sent, starting
                            // from 0 as set in SendCouponsAndStartTrx. CouponsCount was set there
                            // to the number of non-DELETE rows that have an amount.
                            if (paymitConsumerData.CouponsCount > paymitConsumerData.CouponItemIndex)
                            {
                                paymitConsumerData.function = PaymitCValue.Functions.AddCouponItem;
                                try
                                {
                                    // Finds the row holding the CouponItemIndex-th coupon that is
                                    // not marked DELETE. Example: rows A (DELETE), B, C with index
                                    // 1. A is skipped, B makes the count 0, C makes it 1, so the
                                    // loop stops at i = 2. A row with an empty amount cell, such
                                    // as the grid's blank new-row line, ends the search early.
                                    i = -1;
                                    couponCount = -1;
                                    while (couponCount < paymitConsumerData.CouponItemIndex)
                                    {
                                        i++;
                                        if (dgwCoupons.Rows[i].Cells[1].Value == null) break;
                                        if (Convert.ToString(dgwCoupons.Rows[i].Cells[3].Value) != "DELETE")
                                        {
                                            couponCount++;
                                        }
                                    }
                                    // The coupon fields are overwritten only when the found row
                                    // has an amount. Otherwise the values from the previous
                                    // request stay in paymitConsumerData.
                                    if (dgwCoupons.Rows[i].Cells[1].Value != null)
                                    {
                                        paymitConsumerData.CouponName = dgwCoupons.Rows[i].Cells[0].Value.ToString();
                                        paymitConsumerData.Curr = dgwCoupons.Rows[i].Cells[2].Value.ToString();
                                        // If the amount text is not an integer, Convert throws.
                                        // The catch then sends this item with amount 0 and an
                                        // empty reason.
                                        paymitConsumerData.Amount = Convert.ToInt32(dgwCoupons.Rows[i].Cells[1].Value.ToString().Trim());
                                        paymitConsumerData.CouponReason = Convert.ToString(dgwCoupons.Rows[i].Cells[3].Value);
                                    }
                                }
                                catch
                                {
                                    // cannot convert amount to integer
                                    paymitConsumerData.Amount = 0;
                                    paymitConsumerData.CouponReason = "";
                                }
                                // The index advances even after a failed conversion, so the chain
                                // always progresses and ends after CouponsCount items.
                                paymitConsumerData.CouponItemIndex++;
                                String s1 = paymitConsumerData.GetPaymitString();
                                Globals.eft.DeviceAccessData = s1;
                                DisplayReq(s1);
                                Globals.eft.DeviceAccess("PayMob");
                                return;
                            }
                            else
                            {
                                // all coupons are done
                                // send the TRX Request
                                StartTrx();
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Logs the numeric exception code with the message from Globals.eft. The chain
                    // is not advanced.
                    DisplayResp(String.Format("Error {0}: {1}", exceptionCode, Globals.eft.ExceptionMessage));
                }
            }
            else if (complCommand == 3)
            {
                if (exceptionCode == 0)
                {
                    // btLoyaltyInit_Click sets mode 1 before the transaction starts. This branch
                    // treats a mode of 2, read back after completion, as the end of the first
                    // loyalty phase.
                    if (Globals.eft.LoyaltyMode == 2)
                    {
                        // after Loyalty request of first phase - update list of coupons and start second phase
                        dgwCoupons.Rows.Clear();
                        // The start buttons stay disabled while the Continue panel is active. The
                        // user goes on through btPhase2_Click.
                        gbStartTrx.Enabled = false;
                        Int32 loyaltyCouponCount = Globals.eft.LoyaltyCouponCount;
                        if (loyaltyCouponCount == 0)
                        {
                            // no coupons
                            tbLoyaltyData.Text = Globals.eft.LoyaltyData;
                        }
                        else
                        {
                            // output coupons and amounts
                            tbLoyaltyData.Text = Globals.eft.LoyaltyData + "\nCoupons: " + loyaltyCouponCount.ToString();

                            // set values for request to bring all coupons
                            paymitConsumerData = new PaymitCValue();
                            // Starts a retrieval chain without a consumer Request. CouponsCount is
                            // preset from the transaction's loyalty result, so each response is
                            // handled by the RetrieveCouponItem branch, which fills the grid.
                            paymitConsumerData.AID = tbAID.Text;
                            paymitConsumerData.Device = tbDevice.Text;
                            paymitConsumerData.TextID = tbTextID.Text;
                            paymitConsumerData.Soundprofil = tbSoundProfil.Text;
                            paymitConsumerData.TimeOut = tbTimeout.Text;
                            paymitConsumerData.CouponsCount = loyaltyCouponCount;
                            paymitConsumerData.function = PaymitCValue.Functions.RetrieveCouponItem;
                            String s = paymitConsumerData.GetPaymitString();
                            Globals.eft.DeviceAccessData = s;
                            DisplayReq(s);
                            Globals.eft.DeviceAccess("PayMob");
                        }
                        // The Continue panel appears whether or not coupons were reported. This
                        // lets the second phase be started with an edited amount.
                        gbContinueTrx.Visible = true;
                        gbContinueTrx.Enabled = true;
                    }
                    else
                    {
                        // other trx - show result
                        gbStartTrx.Enabled = true;
                        // Any other mode ends the flow. The start buttons become usable again and
                        // the result panel replaces the Continue panel.
                        gbContinueTrx.Visible = false;
                        gbTrxResult.Visible = true;
                        // Mode 0 is a plain result. Mode 4 also shows the loyalty data. Mode 5 and
                        // any other value hide the loyalty data box.
                        if (Globals.eft.LoyaltyMode == 0)
                        {
                            lbResult.Text = "Trx Ok";
                        }
                        else if (Globals.eft.LoyaltyMode == 4)
                        {
                            lbResult.Text = "Trx Ok: Loyalty";
                            tbLoyalDataResult.Visible = true;
                            tbLoyalDataResult.Text = Globals.eft.LoyaltyData;
                        }
                        else if (Globals.eft.LoyaltyMode == 5)
                        {
                            lbResult.Text = "Trx Ok no Info";
                            tbLoyalDataResult.Visible = false;
                        }
                        else
                        {
                            lbResult.Text = "Trx Ok";
                            tbLoyalDataResult.Visible = false;
                        }
                    }
                }
                else
                {
                    gbStartTrx.Enabled = true;
                    gbContinueTrx.Visible = false;
                    gbTrxResult.Visible = true;
                    // A failed transaction also re-enables the start buttons, so a new attempt can
                    // begin at once.
                    lbResult.Text = "Trx Error";
                    tbLoyalDataResult.Visible = false;
                }
            }
        }

        // Button -----------------------------------------------
        private void btInit_Click(object sender, EventArgs e)
        {
            // -> handling of OnCommandCompleteHandler
            paymitConsumerData = null;
            // Initiate discards any running chain and the coupons of the previous sale. Its
            // response is therefore only logged.
            dgwCoupons.Rows.Clear();
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            paymit.function = PaymitCValue.Functions.Initiate;
            String s = paymit.GetPaymitString();
            Globals.eft.DeviceAccessData = s;
            DisplayReq(s);
            Globals.eft.DeviceAccess("PayMob");

        }

        // Button -----------------------------------------------
        private void btAbort_Click(object sender, EventArgs e)
        {
            // Abort stops chain handling but leaves the coupon grid as it is.
            paymitConsumerData = null;
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            paymit.function = PaymitCValue.Functions.Abort;
            String s = paymit.GetPaymitString();
            Globals.eft.DeviceAccessData = s;
            DisplayReq(s);
            Globals.eft.DeviceAccess("PayMob");
        }

        // Button -----------------------------------------------
        private void btGetConsumerData_Click(object sender, EventArgs e)
        {
            // consumer identification
            // -> handling of OnCommandCompleteHandler
            paymitConsumerData = new PaymitCValue();
            paymitConsumerData.AID = tbAID.Text;
            paymitConsumerData.Device = tbDevice.Text;
            paymitConsumerData.TextID = tbTextID.Text;
            paymitConsumerData.Soundprofil = tbSoundProfil.Text;
            paymitConsumerData.TimeOut = tbTimeout.Text;
            // The Request function makes the next successful completion parse the consumer data
            // and, if coupons exist, start retrieving them one at a time.
            paymitConsumerData.function = PaymitCValue.Functions.Request;
            String s = paymitConsumerData.GetPaymitString();
            Globals.eft.DeviceAccessData = s;
            DisplayReq(s);
            Globals.eft.DeviceAccess("PayMob");
        }

        // Button -----------------------------------------------
        private void btPrepareInit_Click(object sender, EventArgs e)
        {
            // show request text to be changed for test cases
            paymitConsumerData = null;
            // Prepare buttons only write the request text into tbPrepare. They clear the chain so
            // the response to the hand-edited request is not read as a chain step.
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            paymit.function = PaymitCValue.Functions.Initiate;
            String s = paymit.GetPaymitString();
            tbPrepare.Text = s;
        }

        // Button -----------------------------------------------
        private void btSend_Click(object sender, EventArgs e)
        {
            // send edited request text
            String s = tbPrepare.Text;
            // Sends whatever text is in tbPrepare as it stands. paymitConsumerData is left
            // unchanged, and after any prepare button it is null.
            Globals.eft.DeviceAccessData = s;
            DisplayReq(s);
            Globals.eft.DeviceAccess("PayMob");
        }

        // Button -----------------------------------------------
        private void btPrepareAbort_Click(object sender, EventArgs e)
        {
            paymitConsumerData = null;
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            paymit.function = PaymitCValue.Functions.Abort;
            String s = paymit.GetPaymitString();
            tbPrepare.Text = s;
        }

        // Button -----------------------------------------------
        private void btPrepareGet_Click(object sender, EventArgs e)
        {
            // show request text to be changed for test cases
            paymitConsumerData = null;
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            paymit.function = PaymitCValue.Functions.Request;
            String s = paymit.GetPaymitString();
            tbPrepare.Text = s;
        }

        // Button -----------------------------------------------
        private void btPrepareGetCoupon_Click(object sender, EventArgs e)
        {
            // show request text to be changed for test cases
            paymitConsumerData = null;
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            paymit.function = PaymitCValue.Functions.RetrieveCouponItem;
            String s = paymit.GetPaymitString();
            tbPrepare.Text = s;
        }

        // Button -----------------------------------------------
        private void btOpenCoupons_Click(object sender, EventArgs e)
        {
            // show request text to be changed for test cases
            paymitConsumerData = null;
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            // Fixed sample values (two coupons, index 0, CHF, amount 300) that give a complete
            // request to edit by hand.
            paymit.CouponsCount = 2;
            paymit.CouponItemIndex = 0;
            paymit.Curr = "CHF";
            paymit.Amount = 300;
            paymit.function = PaymitCValue.Functions.OpenCouponList;
            String s = paymit.GetPaymitString();
            tbPrepare.Text = s;
        }

        // Button -----------------------------------------------
        private void btPrepAddCoupon_Click(object sender, EventArgs e)
        {
            // show request text to be changed for test cases
            paymitConsumerData = null;
            PaymitCValue paymit = new PaymitCValue();
            paymit.AID = tbAID.Text;
            paymit.Device = tbDevice.Text;
            paymit.TextID = tbTextID.Text;
            paymit.Soundprofil = tbSoundProfil.Text;
            paymit.TimeOut = tbTimeout.Text;
            paymit.CouponsCount = 2;
            paymit.CouponItemIndex = 0;
            // Sample values for a single coupon item, using one of the reject reasons offered by
            // the grid's Reject column.
            paymit.CouponName = "Hallo";
            paymit.Curr = "CHF";
            paymit.Amount = 300;
            paymit.CouponReason = "ALREADY_REDEEMED";
            paymit.function = PaymitCValue.Functions.AddCouponItem;
            String s = paymit.GetPaymitString();
            tbPrepare.Text = s;
        }

        // Common action ----------------------------------------
        private void SendCouponsAndStartTrx()
        {
            // first selected - send coupons if coupons are in list
            if (paymitConsumerData != null && dgwCoupons.Rows.Count > 0 && dgwCoupons.Rows[0].Cells[2].Value != null)
            {
                // Coupons are sent only with an active chain, a non-empty grid and a currency in
                // the first row. Otherwise the transaction starts directly. The first row's
                // currency is used for the whole list.
                paymitConsumerData.function = PaymitCValue.Functions.OpenCouponList;
                paymitConsumerData.CouponsCount = 0;
                paymitConsumerData.CouponItemIndex = 0;
                paymitConsumerData.Curr = dgwCoupons.Rows[0].Cells[2].Value.ToString();
                // couponAmount sums only rows with an empty reason, i.e. coupons not rejected.
                // Rows without an amount are skipped entirely. Example: 100 with "", 50 with
                // "OTHER", 30 with "DELETE" gives Amount 100 and CouponsCount 2.
                int couponAmount = 0;
                foreach (DataGridViewRow dgr in dgwCoupons.Rows)
                {
                    if (dgr.Cells[1].Value != null)
                    {
                        String s = dgr.Cells[1].Value.ToString();
                        int amount = 0;
                        try
                        {
                            amount = Convert.ToInt32(s.Trim());
                        }
                        catch
                        {
                            // cannot convert amount to integer: counted as 0, as when it is sent
                        }
                        if (Convert.ToString(dgr.Cells[3].Value) == "")
                        {
                            couponAmount = couponAmount + amount;
                        }

                        // Rejected rows are still counted and sent with their reason, while DELETE
                        // rows are left out. This matches the row walk in the AddCouponItem
                        // branch.
                        if (Convert.ToString(dgr.Cells[3].Value) != "DELETE")
                        {
                            paymitConsumerData.CouponsCount++;
                        }
                    }
                }
                // After this OpenCouponList request completes, the handler sends one AddCouponItem
                // per counted row and then calls StartTrx.
                paymitConsumerData.Amount = couponAmount;
                String s1 = paymitConsumerData.GetPaymitString();
                Globals.eft.DeviceAccessData = s1;
                DisplayReq(s1);
                Globals.eft.DeviceAccess("PayMob");
                return;

            }
            else
            {
                StartTrx();
            }
        }

        /// <summary>
        /// Amount for the next transaction. A value of 0 selects the request without an amount
        /// argument. Each start button resets it to 0, and btPhase2_Click sets it from tbNewAmount.
        /// </summary>
        private int newAmount;

        // Common action ----------------------------------------
        private void StartTrx()
        {
            // start Trx request here to send in first Phase sales amount without coupons
            if (newAmount == 0)
            {
                // Without a new amount, the Globals.frmMain.TransactionRequest overload without
                // arguments is used.
                Globals.frmMain.TransactionRequest();
            }
            else
            {
                Globals.frmMain.TransactionRequest(newAmount);
            }
            // grey out selection and show trx result when complete
            gbTrxResult.Visible = false;
            // The result panel stays hidden and the start buttons disabled until the handler
            // receives the transaction completion (command 3).
            gbStartTrx.Enabled = false;
        }

        // Button -----------------------------------------------
        private void btNoLoyalty_Click(object sender, EventArgs e)
        {
            Globals.eft.LoyaltyInfo = tbLoyaltyInfo.Text;
            // Sets LoyaltyMode 0 and sends the grid's coupons first, if a chain is active.
            Globals.eft.LoyaltyMode = 0;    // no Loyalty
            newAmount = 0;
            SendCouponsAndStartTrx();
        }

        // Button -----------------------------------------------
        private void btLoyaltyInit_Click(object sender, EventArgs e)
        {
            // The first loyalty phase starts with an empty grid and skips coupon sending. The
            // coupons are fetched after completion through the mode-2 branch of the handler.
            dgwCoupons.Rows.Clear();  // delete coupons
            Globals.eft.LoyaltyInfo = tbLoyaltyInfo.Text;
            Globals.eft.LoyaltyMode = 1;    // Loyalty First Phase
            newAmount = 0;
            StartTrx();
        }

        // Button -----------------------------------------------
        private void btLoyalty_Click(object sender, EventArgs e)
        {
            Globals.eft.LoyaltyInfo = tbLoyaltyInfo.Text;
            // Sets LoyaltyMode 3 and sends any coupons in the grid before the transaction starts.
            Globals.eft.LoyaltyMode = 3;    // directly start 2-phase Trx
            newAmount = 0;
            SendCouponsAndStartTrx();
        }

        // Button -----------------------------------------------
        private void btPhase2_Click(object sender, EventArgs e)
        {
            // The second phase is sent with empty loyalty info and mode 3, the same mode
            // btLoyalty_Click uses.
            Globals.eft.LoyaltyInfo = "";
            Globals.eft.LoyaltyMode = 3;    // start second phase

            try
            {
                // Empty or non-numeric text makes Convert throw. The empty catch then leaves
                // newAmount at its previous value, which is 0 after any start button.
                newAmount = Convert.ToInt32(tbNewAmount.Text);
            }
            catch
            {
            }
            // The coupons retrieved after the first phase, as edited in the grid, are sent before
            // the second phase starts.
            SendCouponsAndStartTrx();
        }
    }
    
}
