/*
 * Holds the state shared across the application: the one EFT driver, the main form, transaction
 * settings and one reference per tool window. Settings such as DriverAddress or Cashier keep a
 * local copy and pass each change on to the driver. Transaction inputs such as refNo or cvc are
 * not stored here but read from the transaction options window on each access. Each of the Show
 * methods creates its window on the first call and afterwards only restores and focuses it; a
 * window's FormClosed handler, as in PrintOnEftForm and ReceiptForm, sets its reference back to
 * null. Driver callbacks are passed by the On... methods to whichever windows are open.
 */
using System;
using System.Windows.Forms;

namespace JalriRel
{
    public static class Globals
    {
        /// <summary>
        /// The shared driver instance. The DeviceId, EcrId and Cashier setters check it for null,
        /// but DriverAddress, AutoMode, CommitRequired and PrinterWidth write to it directly, so it
        /// must be assigned before any of those four is set.
        /// </summary>
        public static tk_eft.Driver eft;
        public static MainForm frmMain;
		/// <summary>
		/// Read by ReceiptForm.UpdateReceipt, which shows a signature label only when this is 3 or
		/// 4. The parameter of the same name in OnCommandCompleteHandler shadows this field and
		/// does not write to it.
		/// </summary>
		public static int complCommand;

        public static string TransactionType = "debit";
        public static int TransactionOptions;
		public static int SuppressReceiptOnTrm;
		public static int NbrInstalments;

        /// <summary>
        /// In increment mode IncrementEcrSeqCounterIfSet advances the counter by one. In notincr
        /// mode the counter keeps its value. In none mode EcrSeqCounter reports 0.
        /// </summary>
        public enum ECRSeqCounterModeE
        {
			increment = 0,
			notincr,
			none
        };

        public static ECRSeqCounterModeE ECRSeqCounterMode = ECRSeqCounterModeE.none;
        /// <summary>
        /// The starting value is set once per run to a random number from 1 to 99999998, because
        /// the upper bound of Random.Next is exclusive.
        /// </summary>
        public static int ECRSeqCounter = new Random().Next(1, 99999999);

        /// <summary>
        /// These inputs come from the transaction options window. While that window is closed they
        /// fall back to defaults: null for manualCardData, refNo and cvc, 0 for amountOther, "" for
        /// authCode and AddMerchantData, and -1 for AccountIndex.
        /// </summary>
        public static string manualCardData { get { if (Globals.frmTransactOptions == null) return null; else return Globals.frmTransactOptions.GetManualCardData(); } }
        public static string refNo { get { if (Globals.frmTransactOptions == null) return null; else return Globals.frmTransactOptions.GetRefNo(); } }
        public static string cvc { get { if (Globals.frmTransactOptions == null) return null; else return Globals.frmTransactOptions.GetCvc(); } }
        public static int amountOther { get { if (Globals.frmTransactOptions == null) return 0; else return Globals.frmTransactOptions.GetAmountOther(); } }
        public static string authCode { get { if (Globals.frmTransactOptions == null) return ""; else { return Globals.frmTransactOptions.GetAuthCode(); } } }

        /// <summary>
        /// Returns the value to use for the current transaction. In none mode this is 0 whatever is
        /// stored, so a stored 4711 gives 0. In increment or notincr mode the stored value is
        /// returned unchanged.
        /// </summary>
        public static int EcrSeqCounter
        {
            get
            {
                if (ECRSeqCounterMode == ECRSeqCounterModeE.none) return (0);
                else return (ECRSeqCounter);
            }
        }

        /// <summary>
        /// Acts only in increment mode. It adds one to the counter, so 41 becomes 42, and then
        /// calls SetEcrSeqCounter on the options window if that window is open. In notincr and none
        /// modes the counter is left as it is.
        /// </summary>
        public static void IncrementEcrSeqCounterIfSet()
        {
            if (ECRSeqCounterMode == ECRSeqCounterModeE.increment)
            {
                ECRSeqCounter++;
                if (Globals.frmTransactOptions != null) Globals.frmTransactOptions.SetEcrSeqCounter();
            }
        }

        public static int AccountIndex { get { if (Globals.frmTransactOptions == null) return -1; else return Globals.frmTransactOptions.GetAccountIndex(); } }
        public static string AddMerchantData { get { if (Globals.frmTransactOptions == null) return ""; else return Globals.frmTransactOptions.GetAddMerchantData(); } }

        /// <summary>
        /// Each backing field keeps its value even while no driver exists; the setter below also
        /// copies the value to the driver.
        /// </summary>
        private static string _DriverAddress = "127.0.0.1";
        public static string DriverAddress 
		{
			get { return (_DriverAddress); } 
			set 
				{ 
					_DriverAddress = value; 
					// Unlike the setters of DeviceId, EcrId and Cashier, this one has no null
					// check on eft.
					eft.DriverAddress = value; 
				} 
		}

        private static string _DeviceId = "1";
        public static string DeviceId 
		{ 
			get { return (_DeviceId); } 
			set 
				{ 
					_DeviceId = value; 
					// When eft is null, the value is kept only in _DeviceId.
					if (eft != null) eft.DeviceId = value; 
				}
		}

		private static string _EcrId = "1";
		public static string EcrId 
		{
			get { return (_EcrId); } 
			set 
				{ 
					_EcrId = value; 
					if (eft != null) eft.ECRId = value; 
				}
		}

		private static int _Cashier = 1;
		public static int Cashier 
		{ 
			get { return (_Cashier); } 
			set 
				{ 
					_Cashier = value; 
					if (eft != null) eft.Cashier = value; 
				}
		}

        private static int _AutoMode = 1;
        public static int AutoMode
        {
            get { return (_AutoMode); }
            // Like CommitRequired and PrinterWidth, this setter writes to eft without a null
            // check.
            set { _AutoMode = value; eft.AutoMode = value; }
        }

        public static int _CommitRequired = 1;
		public static int CommitRequired
		{
			get { return (_CommitRequired); }
			set { _CommitRequired = value; eft.CommitRequired = value; }
		}

		/// <summary>
		/// The separator lines that ReceiptForm draws are also 40 characters wide.
		/// </summary>
		private static int _PrinterWidth = 40;
        public static int PrinterWidth 
		{
			get { return (_PrinterWidth); } 
			set { _PrinterWidth = value; eft.PrinterWidth = value; }
		}

        public static ComfortPayForm frmComfortPay = null;
        /// <summary>
        /// The methods below follow the same single-window pattern. The first call creates and
        /// shows the window, then places it at (left, top) relative to the main form's corner: a
        /// main form at (100, 50) with offset (30, 30) puts it at (130, 80). Later calls restore a
        /// minimised window and bring it to the front without moving it. frmMain must be set before
        /// the first call.
        /// </summary>
        public static void ComfortPayShow(int left, int top)
        {
            if (frmComfortPay == null)
            {
                frmComfortPay = new ComfortPayForm();
                frmComfortPay.Show();
                frmComfortPay.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmComfortPay.WindowState = FormWindowState.Normal;
                frmComfortPay.Activate();
            }
        }

        public static PetrolForm frmIFSF = null;
        public static void IFSFShow(int left, int top)
        {
            if (frmIFSF == null)
            {
                frmIFSF = new PetrolForm();
                frmIFSF.Show();
                frmIFSF.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmIFSF.WindowState = FormWindowState.Normal;
                frmIFSF.Activate();
            }
        }

        public static ReceiptForm frmReceipt = null;
        /// <summary>
        /// Uses a fixed offset of 30, 30. A new window loads its text in its Load handler; when the
        /// window is already open, UpdateReceipt is called so it shows the driver's current receipt
        /// data.
        /// </summary>
        public static void ReceiptShow()
        {
            if (frmReceipt == null)
            {
                frmReceipt = new ReceiptForm();
                frmReceipt.Show();
                frmReceipt.SetDesktopLocation(frmMain.Left + 30, frmMain.Top + 30);
            }
            else
            {
                frmReceipt.WindowState = FormWindowState.Normal;
                frmReceipt.Activate();
                frmReceipt.UpdateReceipt();
            }
        }

        public static ApplicationForm frmApps = null;
        /// <summary>
        /// Uses the same fixed offset as ReceiptShow and also calls UpdateApps when the window is
        /// reused.
        /// </summary>
        public static void AppsShow()
        {
            if (frmApps == null)
            {
                frmApps = new ApplicationForm();
                frmApps.Show();
                frmApps.SetDesktopLocation(frmMain.Left + 30, frmMain.Top + 30);
            }
            else
            {
                frmApps.WindowState = FormWindowState.Normal;
                frmApps.Activate();
                frmApps.UpdateApps();
            }
        }

        /// <summary>
        /// Opens the receipt window only if the last driver call reported ExceptionCode 0 and at
        /// least one receipt has both a count above zero and non-empty text, then returns true. For
        /// example, ReceiptCopyCount 1 with an empty ReceiptText falls through to the merchant
        /// check. If both checks fail, the method returns false and opens nothing.
        /// </summary>
        public static bool PrintReceiptIfExists()
        {
            if (eft.ExceptionCode == 0)
            {
                if (eft.ReceiptCopyCount > 0 && eft.ReceiptText.Length > 0)
                {
                    ReceiptShow();
                    return (true);
                }
                if (eft.ReceiptMerchantCount > 0 && eft.ReceiptMerchantText.Length > 0)
                {
                    ReceiptShow();
                    return (true);
                }
            }
            return (false);
        }

        public static PrintOnEftForm frmPrintOnEFT = null;
        public static void PrintOnEFTShow(int left, int top)
        {
            if (frmPrintOnEFT == null)
            {
                frmPrintOnEFT = new PrintOnEftForm();
                frmPrintOnEFT.Show();
                frmPrintOnEFT.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmPrintOnEFT.WindowState = FormWindowState.Normal;
                frmPrintOnEFT.Activate();
            }
        }

        public static DCCForm frmDCC = null;
        public static void DCCShow(int left, int top)
        {
            if (frmDCC == null)
            {
                frmDCC = new DCCForm();
                frmDCC.Show();
                frmDCC.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmDCC.WindowState = FormWindowState.Normal;
                frmDCC.Activate();
            }
        }

        public static OptionsForm frmOptions = null;
        public static void OptionsShow(int left, int top)
        {
            if (frmOptions == null)
            {
                frmOptions = new OptionsForm();
                frmOptions.Show();
                frmOptions.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmOptions.WindowState = FormWindowState.Normal;
                frmOptions.Activate();
            }
        }

        /// <summary>
        /// While this window is null, the transaction input properties above return their defaults.
        /// </summary>
        public static TransactOptions frmTransactOptions = null;
        public static void TransactOptionsShow(int left, int top)
        {
            if (frmTransactOptions == null)
            {
                frmTransactOptions = new TransactOptions();
                frmTransactOptions.Show();
                frmTransactOptions.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmTransactOptions.WindowState = FormWindowState.Normal;
                frmTransactOptions.Activate();
            }
        }

        public static TransactResultsForm frmTransactResults = null;
        public static void TransactResultsShow(int left, int top)
        {
            if (frmTransactResults == null)
            {
                frmTransactResults = new TransactResultsForm();
                frmTransactResults.Show();
                frmTransactResults.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmTransactResults.WindowState = FormWindowState.Normal;
                frmTransactResults.Activate();
            }
        }

        public static MobileLoadForm frmMobileLoad = null;
        public static void MobileLoadShow(int left, int top)
        {
            if (frmMobileLoad == null)
            {
                frmMobileLoad = new MobileLoadForm();
                frmMobileLoad.Show();
                frmMobileLoad.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmMobileLoad.WindowState = FormWindowState.Normal;
                frmMobileLoad.Activate();
            }
        }

        public static DeviceControlForm frmDeviceControl = null;
        public static void DeviceControlShow(int left, int top)
        {
            if (frmDeviceControl == null)
            {
                frmDeviceControl = new DeviceControlForm();
                frmDeviceControl.Show();
                frmDeviceControl.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmDeviceControl.WindowState = FormWindowState.Normal;
                frmDeviceControl.Activate();
            }
        }

        public static PaymitForm frmPaymit = null;
        public static void PaymitShow(int left, int top)
        {
            if (frmPaymit == null)
            {
                frmPaymit = new PaymitForm();
                frmPaymit.Show();
                frmPaymit.SetDesktopLocation(frmMain.Left + left, frmMain.Top + top);
            }
            else
            {
                frmPaymit.WindowState = FormWindowState.Normal;
                frmPaymit.Activate();
            }
        }

        /// <summary>
        /// Passes each command completion from the driver to every open tool window in the fixed
        /// order below. The receipt and application windows are not notified, and a closed window
        /// is skipped because its reference is null.
        /// </summary>
        public static void OnCommandCompleteHandler(int exceptionCode, int complCommand)
        {
            if (Globals.frmComfortPay != null) Globals.frmComfortPay.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmPrintOnEFT != null) Globals.frmPrintOnEFT.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmOptions != null) Globals.frmOptions.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmTransactOptions != null) Globals.frmTransactOptions.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmDCC != null) Globals.frmDCC.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmMobileLoad != null) Globals.frmMobileLoad.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmTransactResults != null) Globals.frmTransactResults.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmDeviceControl != null) Globals.frmDeviceControl.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmPaymit != null) Globals.frmPaymit.OnCommandCompleteHandler(exceptionCode, complCommand);
            if (Globals.frmIFSF != null) Globals.frmIFSF.OnCommandCompleteHandler(exceptionCode, complCommand);
        }

        /// <summary>
        /// Device messages reach only the ComfortPay and petrol windows, and only while they are
        /// open.
        /// </summary>
        public static void OnDeviceMsgEventHandler(int deviceMsgCode, string deviceMsg)
        {
            if (Globals.frmComfortPay != null) Globals.frmComfortPay.OnDeviceMsgEventHandler(deviceMsgCode, deviceMsg);
            if (Globals.frmIFSF != null) Globals.frmIFSF.OnDeviceMsgEventHandler(deviceMsgCode, deviceMsg);
        }

        /// <summary>
        /// Device events reach only the petrol window.
        /// </summary>
        public static void OnDeviceEvent(int deviceEventCode, string applicationKey)
        {
            if (Globals.frmIFSF != null) Globals.frmIFSF.OnDeviceEvent(deviceEventCode, applicationKey);

        }

        /// <summary>
        /// Writes through the main form, so frmMain must be set before any window calls this.
        /// </summary>
        public static void Display(string text)
        {
            Globals.frmMain.Display(text);
        }

        /// <summary>
        /// Zero-pads the year to 4 digits and the month and day to 2 each, so year 987, month 3 and
        /// day 5 give "09870305".
        /// </summary>
        public static string FormatDateYYYYMMDD(DateTime dt)
        {
            return (dt.Year.ToString("D4") + dt.Month.ToString("D2") + dt.Day.ToString("D2"));
        }
    }
}
