/*
 * Builds and parses the semicolon-separated key=value strings exchanged for a payment and coupon
 * service. Callers set function and the related fields, and GetPaymitString then produces the
 * request with a "04" prefix and a two-hex-digit length. SetPaymitValues checks the same framing
 * on a reply and copies recognised tags back into ErrorCode, CouponName, Coupons, CouponsCount and
 * ConsDataLoyalty. The value of function at parse time decides whether AvCoupons and
 * ConsDataLoyalty are taken, so it should still hold the request's function when the reply is
 * parsed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JalriRel
{
    public class PaymitCValue
    {
        public enum Functions
        {
            /// <summary>
            /// Initiate the service, start the QR code
            /// </summary>
            Initiate = 0,
            /// <summary>
            /// Wait for the service to advance to the next step, check for response
            /// </summary>
            Request,
            /// <summary>
            /// Abort the Payment part.
            /// </summary>
            Abort,
            /// <summary>
            /// Coupon redeem specific function which returns a single coupon
            /// </summary>
            RetrieveCouponItem,
            /// <summary>
            /// Coupon redeem specific function which return all available coupons
            /// </summary>
            OpenCouponList,
            /// <summary>
            /// Coupon redeem specific function which confirm or rejects the selected coupon
            /// </summary>
            AddCouponItem,

            /// <summary>
            /// ResponseOk and ResponseNok have no function code in GetPaymitString, so a request
            /// built with either carries an empty Function tag.
            /// </summary>
            ResponseOk,

            ResponseNok,
        };

        public struct Coupon
        {
            public string Name;
            public string RejectReason;
        };

        //### General ##################################################
        public String AID = "A000000157449A";
        public String Device = "0100";
        public String TextID = "PayMobile0001";
        public String Soundprofil = "0";
        public String TimeOut = "600";

        /// <summary>
        /// Selects which tags GetPaymitString writes and which reply tags SetPaymitValues accepts.
        /// </summary>
        public Functions function;

        //### Coupon Redeem ############################################
        public String CouponName = "";      // Used for RetrieveCouponItem, OpenCouponList, AddCouponItem
        public String CouponReason = "";    //  Used for CouponRejectReason
        /// <summary>
        /// Sent as AvCoupons for OpenCouponList, and overwritten from a reply's AvCoupons when
        /// function is Request.
        /// </summary>
        public int CouponsCount;

        public int CouponItemIndex;

        //#### OpenCouponList #########################################
        public int Amount;
        public String Curr = "CHF";

        public String ErrorCode = "00";
        public String ErrorText;

        public String ConsDataPaym;
        public String ConsDataLoyalty;


        /// <summary>
        /// Gets one entry per CouponId tag parsed; nothing in this class clears it, so repeated
        /// parses keep adding entries.
        /// </summary>
        public List<Coupon> Coupons = new List<Coupon>();

        public String GetPaymitString()
        {
            String Result = "Version=1";

            if(AID != null)
            {
                Result += ";AID=" + AID;
            }
            String sFun = "";
            switch(function)
            {
                case Functions.Initiate:
                {
                    sFun = "01";
                    break;
                }
                case Functions.Request:
                {
                    sFun = "21";
                    break;
                }
                case Functions.Abort:
                {
                    sFun = "90";
                    break;
                }

                case Functions.RetrieveCouponItem:
                {
                    sFun = "34";
                    break;
                }
                case Functions.OpenCouponList:
                {
                    sFun = "36";
                    break;
                }
                case Functions.AddCouponItem:
                {
                    sFun = "37";
                    break;
                }
            }
            Result += ";Function=" + sFun;


            // Every function except Abort adds Device and Soundprofil, and only Initiate adds
            // TextID and TimeOut, so an Abort request holds just Version, AID and Function.
            if(function != Functions.Abort)
            {
                Result += ";Device=" + Device;
            }
            if(function == Functions.Initiate)
            {
                Result += ";TextID=" + TextID;
            }

            if(function != Functions.Abort)
            {
                Result += ";Soundprofil=" + Soundprofil;
            }

            if(function == Functions.Initiate)
            {
                Result += ";TimeOut=" + TimeOut;
            }

            if(function == Functions.OpenCouponList)
            {
                Result += ";AvCoupons=" + CouponsCount;
                Result += ";DiscountAmt=" + Amount;
                Result += ";Exp=2";

                Result += ";Curr=" + Curr;
            }

            if(function == Functions.AddCouponItem)
            {
                Result += ";CouponId=" + this.CouponName;
                Result += ";Amt=" + this.Amount;
                Result += ";Exp=2";
                Result += ";Curr=" + this.Curr;
                if (!String.IsNullOrEmpty(CouponReason))
                {
                    Result += ";CouponRejectReason=" + this.CouponReason;
                }
            }

            // This is the body length in hex, counted before the prefix is added. An Abort with
            // the default AID gives "Version=1;AID=A000000157449A;Function=90", which is 40
            // characters, so the result starts with "0428". X2 is only a minimum width, so bodies
            // of 256 characters or more give three digits.
            String hexStr = Result.Length.ToString("X2");

            Result = "04" + hexStr + Result;

            return Result;
        }

        public bool SetPaymitValues(string s)
        {
            // Input must be at least four characters long, because these Substring calls sit
            // outside the try blocks and throw on shorter text.
            String prefix = s.Substring(0, 2);
            if(prefix != "04")
            {
                return false;
            }
            prefix = s.Substring(2, 2);
            s = s.Substring(4);
            int length;
            try
            {
                // The two hex digits must equal the remaining length exactly. A mismatch sets F2,
                // and digits that are not hex make Convert throw, which sets F1.
                length = Convert.ToInt32(prefix, 16);
                if(length > s.Length)
                {
                    ErrorText = "ERROR: Paymit Request Length Error, too long";
                    ErrorCode = "F2";
                    return false;
                }
                if(length < s.Length)
                {
                    ErrorText = "ERROR: Paymit Request Length Error, too small";
                    ErrorCode = "F2";
                    return false;
                }
            }
            catch
            {
                ErrorText = "ERROR: Paymit Request Length Error";
                ErrorCode = "F1";
                return false;
            }

            try
            {
                char[] delimiterChars = {';'};
                String[] tags = s.Split(delimiterChars);
                foreach(String e in tags)
                {
                    char[] delimiterChars2 = {'='};
                    String[] f = e.Split(delimiterChars2);
                    // Keys are compared after trimming, and unknown keys are skipped. A recognised
                    // key with no '=' makes f[1] throw, which the outer catch turns into F1. Only
                    // the text between the first and second '=' is kept as the value. For "040C"
                    // followed by "ErrorCode=00" (12 characters), the parse sets ErrorCode to "00"
                    // and returns true.
                    switch(f[0].Trim())
                    {
                        case "ErrorCode":
                        {
                            this.ErrorCode = f[1].Trim();
                            break;
                        }
                        case "CouponId":
                        {
                            CouponName = f[1].Trim();

                            Coupon coup = new Coupon();
                            coup.Name = CouponName;
                            Coupons.Add(coup);
                            break;
                        }
                        case "AvCoupons":
                        {
                            if (function == Functions.Request)
                            {
                                CouponsCount = Convert.ToInt32(f[1].Trim());
                            }
                            break;
                        }
                        case "ConsDataLoyalty":
                        {
                            if (function == Functions.Request)
                            {
                                ConsDataLoyalty = f[1].Trim();
                            }
                            break;
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorText = String.Format("ERROR: Paymit Data: {0}", ex.ToString());
                ErrorCode = "F1";
                return false;
            }
            // A true result only means the framing and tags parsed; the service's own verdict is
            // in ErrorCode.
            return true;
        }
    }
}
