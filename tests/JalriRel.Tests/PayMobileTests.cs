/*
 * UI tests for the PayMobile window, plus direct checks of the PaymitCValue request and reply
 * strings. The UI tests click buttons and then poll the window's request/response list. In that
 * list, sent lines start with "-> " and replies start with "<- ". A reply is only asserted after
 * the expected number of "<- " lines has appeared. Each message starts with a four-character
 * prefix. Its last two characters are the payload length in hex. For example, "0435" is followed
 * by the 53-character payload "Version=1;AID=...;ErrorCode=00", and 53 is 0x35.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace JalriRel.Tests
{
    public class PayMobileTests : UiTest
    {
        /// <summary>
        /// Opening the window also opens a shift, so every test starts connected with a shift open.
        /// </summary>
        Form OpenPayMobile()
        {
            Click(Main, "btPaymit");
            OpenShift();
            return Globals.frmPaymit;
        }

        /// <summary>
        /// Returns the list as it is now; sent and received lines are interleaved in the order they
        /// were logged.
        /// </summary>
        string[] Requests(Form form)
        {
            return Get<ListBox>(form, "lbReqResp").Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Counts only reply lines, so callers give the total number of replies expected since the
        /// window opened, not the number expected from the latest click.
        /// </summary>
        void WaitForReplies(Form form, int count)
        {
            WaitFor(() => Requests(form).Count(l => l.StartsWith("<- ")) >= count);
        }

        /// <summary>
        /// The result group becomes visible before any automatic commit has finished, so it also
        /// waits for commit completions to catch up with commit requests.
        /// </summary>
        void WaitForResult(Form form)
        {
            WaitFor(() => Get<GroupBox>(form, "gbTrxResult").Visible);
            WaitForAutoCommit();
        }

        DataGridView Coupons(Form form)
        {
            return Get<DataGridView>(form, "dgwCoupons");
        }

        [Fact]
        public void WalletCouponsAndTheTwoPhaseLoyaltySale()
        {
            Form form = OpenPayMobile();
            Click(form, "btInit");
            WaitForReplies(form, 1);
            // Index 0 is the "-> " init request, and index 1 is its reply.
            Assert.Equal("<- 0435Version=1;AID=A000000157449A;Function=01;ErrorCode=00", Requests(form)[1]);

            Click(form, "btGetConsumerData");
            // Four replies: one from the init plus three from the consumer-data request (the next
            // test, which skips init, waits for three).
            WaitForReplies(form, 4);
            Assert.Equal(new object[] { "COFFEE10", "CAKE5" }, Coupons(form).Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells[0].Value));

            Click(form, "btLoyaltyInit");
            // Waits until CAKE5 appears in two lines of the list.
            WaitFor(() => Requests(form).Count(l => l.Contains("CouponId=CAKE5;")) == 2);
            Assert.Equal("Points 120\nCoupons: 2", Get<TextBox>(form, "tbLoyaltyData").Text);
            Assert.True(Get<GroupBox>(form, "gbContinueTrx").Visible);
            Assert.Equal(3, Coupons(form).Rows.Count);

            // The amount is entered in hundredths, so 800 appears on the receipt as CHF 8.00.
            SetText(form, "tbNewAmount", "800");
            Click(form, "btPhase2");
            WaitForResult(form);
            Assert.Equal("Trx Ok: Loyalty", Get<Label>(form, "lbResult").Text);
            Assert.Equal("Points 120; redeemed: COFFEE10, CAKE5", Get<TextBox>(form, "tbLoyalDataResult").Text);
            Assert.Contains("CHF 8.00", Receipt);

            Click(form, "btAbort");
            // Only the function of the last reply is checked, not its error code.
            WaitFor(() => Requests(form).Last().StartsWith("<- 0435Version=1;AID=A000000157449A;Function=90"));
        }

        [Fact]
        public void NoLoyaltySendsTheCouponsNotDeletedThenTheSale()
        {
            Form form = OpenPayMobile();
            Click(form, "btGetConsumerData");
            WaitForReplies(form, 3);
            DataGridView grid = Coupons(form);
            // These grid edits run before No Loyalty is clicked, so the requests are built from
            // the edited cells.
            grid.Rows[0].Cells[1].Value = "300";
            grid.Rows[1].Cells[1].Value = "200";
            grid.Rows[1].Cells[3].Value = "DELETE";
            grid.Rows.Add(new object[] { "TEA2", 100, "CHF", "OTHER" });
            grid.Rows.Add(new object[] { "MILK1", "1.5", "CHF", "" });

            Click(form, "btNoLoyalty");
            WaitForResult(form);
            Assert.Equal("Trx Ok", Get<Label>(form, "lbResult").Text);
            // Skip(3) drops the three requests sent by the consumer-data step, leaving only those
            // triggered by No Loyalty.
            string[] sent = Requests(form).Where(l => l.StartsWith("-> ")).Skip(3).ToArray();
            Assert.Equal(4, sent.Length);
            Assert.Contains(";Function=36;", sent[0]);
            // Three coupons and a discount of 300 are expected. CAKE5 is marked DELETE and does
            // not appear among the coupons sent. TEA2's 100 carries a reject reason and is not
            // part of the 300, and MILK1's "1.5" goes out as Amt=0.
            Assert.Contains(";AvCoupons=3;DiscountAmt=300;", sent[0]);
            Assert.Contains(";CouponId=COFFEE10;Amt=300;", sent[1]);
            Assert.EndsWith(";CouponId=TEA2;Amt=100;Exp=2;Curr=CHF;CouponRejectReason=OTHER", sent[2]);
            Assert.EndsWith(";CouponId=MILK1;Amt=0;Exp=2;Curr=CHF", sent[3]);
        }

        [Fact]
        public void PreparedRequestsAreSentAsEdited()
        {
            Form form = OpenPayMobile();
            TextBox request = Get<TextBox>(form, "tbPrepare");
            // The prepare buttons only fill the text box, which lets the text be edited before
            // btSend.
            Click(form, "btPrepareAbort");
            // The prefix 28 is hex for the 40-character payload after it.
            Assert.Equal("0428Version=1;AID=A000000157449A;Function=90", request.Text);
            Click(form, "btPrepAddCoupon");
            Assert.EndsWith(";Function=37;Device=0100;Soundprofil=01;CouponId=Hallo;Amt=300;Exp=2;Curr=CHF;CouponRejectReason=ALREADY_REDEEMED", request.Text);

            Click(form, "btPrepareGet");
            // btSend sends the box's current text, so the edited sound profile is what goes out.
            request.Text = request.Text.Replace("Soundprofil=01", "Soundprofil=02");
            Click(form, "btSend");
            WaitForReplies(form, 1);
            Assert.Contains(";AvCoupons=2;", Requests(form)[1]);

            // Appending a character makes the text disagree with its length prefix, and the test
            // expects error 1007 back.
            request.Text += "X";
            Click(form, "btSend");
            WaitForReplies(form, 2);
            Assert.Equal("<- Error 1007: invalid data", Requests(form).Last());
        }

        [Fact]
        public void LoyaltySaleWithoutLoyaltyDataAndAFailedSale()
        {
            string file = Path.GetTempFileName();
            // Copies the terminal settings without the loyalty line into a temporary file, so only
            // the terminal created next sees no loyalty data.
            File.WriteAllLines(file, File.ReadAllLines("terminal.txt").Where(l => !l.StartsWith("loyalty=")));
            Environment.SetEnvironmentVariable("EFT_TERMINAL", file);
            try
            {
                Main.CreateEft();
            }
            finally
            {
                // Cleared in finally so the variable cannot leak into later tests in the same
                // process, even if CreateEft throws.
                Environment.SetEnvironmentVariable("EFT_TERMINAL", null);
            }
            Form form = OpenPayMobile();
            Click(form, "btLoyalty");
            WaitForResult(form);
            Assert.Equal("Trx Ok no Info", Get<Label>(form, "lbResult").Text);

            // Closing the shift first is what makes the following sale fail.
            Command("btnClose", "Completed: 2(Close)");
            Click(form, "btNoLoyalty");
            WaitFor(() => Get<Label>(form, "lbResult").Text == "Trx Error");
            // After a failed sale the start group must be usable again.
            Assert.True(Get<GroupBox>(form, "gbStartTrx").Enabled);
        }

        // PaymitCValue ---------------------------------------------------------------------------

        [Fact]
        public void RequestStringTagsByFunction()
        {
            PaymitCValue value = new PaymitCValue();
            value.function = PaymitCValue.Functions.Initiate;
            // With no fields set, the string carries the defaults: device 0100, sound profile 0
            // and timeout 600.
            Assert.Equal("0463Version=1;AID=A000000157449A;Function=01;Device=0100;TextID=PayMobile0001;Soundprofil=0;TimeOut=600", value.GetPaymitString());

            value.function = PaymitCValue.Functions.OpenCouponList;
            value.CouponsCount = 2;
            value.Amount = 450;
            // OpenCouponList sends the coupon count and the amount as the discount.
            Assert.EndsWith("Function=36;Device=0100;Soundprofil=0;AvCoupons=2;DiscountAmt=450;Exp=2;Curr=CHF", value.GetPaymitString());

            value.function = PaymitCValue.Functions.AddCouponItem;
            value.CouponName = "C1";
            // AddCouponItem reuses the same Amount as the coupon's amount.
            Assert.EndsWith("Function=37;Device=0100;Soundprofil=0;CouponId=C1;Amt=450;Exp=2;Curr=CHF", value.GetPaymitString());

            // With AID null the AID tag is left out, and ResponseOk writes an empty Function tag.
            value.AID = null;
            value.function = PaymitCValue.Functions.ResponseOk;
            string s = value.GetPaymitString();
            Assert.Equal("Version=1;Function=;Device=0100;Soundprofil=0", s.Substring(4));
            // The length prefix is recomputed for the shorter string: 45 characters give "2D".
            Assert.Equal((s.Length - 4).ToString("X2"), s.Substring(2, 2));
        }

        [Fact]
        public void ReplyParsingErrors()
        {
            PaymitCValue value = new PaymitCValue();
            // The prefix says 5, but 12 characters follow, so the expected error is F2.
            Assert.False(value.SetPaymitValues("0405ErrorCode=00"));
            Assert.Equal("F2", value.ErrorCode);
            value = new PaymitCValue();
            // A non-hex length gives F1.
            Assert.False(value.SetPaymitValues("04ZZab"));
            Assert.Equal("F1", value.ErrorCode);
            value = new PaymitCValue();
            // The length matches, but "ErrorCode" has no "=", so the reply is rejected with F1.
            Assert.False(value.SetPaymitValues("0409ErrorCode"));
            Assert.Equal("F1", value.ErrorCode);
        }

        [Fact]
        public void ReplyTagsTakenForRequestOnlyAndCouponsAccumulate()
        {
            PaymitCValue value = new PaymitCValue();
            value.function = PaymitCValue.Functions.RetrieveCouponItem;
            // The reply is accepted, but AvCoupons and ConsDataLoyalty are ignored unless the
            // current function is Request.
            Assert.True(value.SetPaymitValues("041DAvCoupons=3;ConsDataLoyalty=x"));
            Assert.Equal(0, value.CouponsCount);
            Assert.Null(value.ConsDataLoyalty);

            value.function = PaymitCValue.Functions.Request;
            Assert.True(value.SetPaymitValues("041DAvCoupons=3;ConsDataLoyalty=x"));
            Assert.Equal(3, value.CouponsCount);
            Assert.Equal("x", value.ConsDataLoyalty);

            // Each CouponId reply appends a coupon rather than replacing the list, and ErrorCode
            // keeps the last value received.
            Assert.True(value.SetPaymitValues("0417CouponId=A;ErrorCode=07"));
            Assert.True(value.SetPaymitValues("040ACouponId=B"));
            Assert.Equal(new[] { "A", "B" }, value.Coupons.Select(c => c.Name));
            Assert.Equal("07", value.ErrorCode);
        }
    }
}
