// Stand-in for the terminal maker's EFT driver (tk_eft) and the payment terminal behind it.
// Neither can be had here; this class gives the ECR Simulator the members it calls, written from
// its callers, and simulates the terminal on the data of terminal.txt. See ../../README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace tk_eft
{
    public class Driver : IDisposable
    {
        const int CommandDelay = 100;
        const int CardDelay = 1000;
        const int ProcessDelay = 300;

        public event OnCommandCompleteDelegate OnCommandCompleteEvent;
        public event OnDeviceMsgDelegate OnDeviceMsgEvent;
        public event OnDeviceEventDelegate OnDeviceEventEvent;
        public event OnStatusChangeDelegate OnStatusChangeEvent;

        // settings
        public string DriverAddress = "";
        public string DeviceId = "";
        public string ECRId = "";
        public int Cashier;
        public string Language = "";
        public int PrinterWidth = 40;
        public int ReceiptOptions;
        public int Async;
        public int AutoMode = 1;
        public int CommitRequired = 1;
        public int UseMode;
        public int DisplayText1;
        public int DisplayText2;
        public int TrxTimeout = 60;
        public int ComfortPayMethod;

        // transaction input
        public string Currency;
        public string EntryMode = "A";
        public string Track2 = "";
        public string Cvc = "";
        public string RefNumber = "";
        public string TopupIssuerName = "";
        public int AmountOther;
        public string AuthCode = "";
        public int NbrInstalments;
        public int EcrSeqCounter;
        public int AccountIndex = -1;
        public string AddMerchantData = "";
        public int SuppressReceiptOnTrm;
        public int CardRemoveIndicator;
        public string SaferpayAlias = "";
        public int SaferpayRecurring;
        public int DccMode;
        public string DccOriginalDate = "";
        public int AmountOrig;
        public int LoyaltyMode;
        public string LoyaltyInfo = "";
        public int PetrolMode;
        public string DeviceAccessData = "";
        public int DialogResource;
        public string DialogParameterCodeCheckType = "";
        public string DialogParameterPetrolCardData3 = "";
        public int DialogCCOrderNumber;
        public string DialogCCCardReader = "";
        public string DialogCCCardCommand = "";
        public int DialogCCExecutionResource;
        public int DialogCCNegativeResource;
        public int DialogCCPositiveResource;
        public int DialogCCPreResource;
        public string DialogCCPositiveAnswer = "";

        // results
        public int Status;
        public int CompletedCommand;
        public int ExceptionCode;
        public string ExceptionMessage = "";
        public int NativeStatus;
        public string NativeMessage = "";
        public int DeviceStatusCode;
        public int OperationPhase;
        public string TrxRefNum = "";
        public string SixTrxRefNum = "";
        public string CardNumber = "";
        public string CardPanHash = "";
        public string ApplicationName = "";
        public string CardLanguage = "";
        public int ProcessingTarget;
        public int HasCardInfos;
        public int ReceiptCopyCount;
        public string ReceiptText = "";
        public int ReceiptMerchantCount;
        public string ReceiptMerchantText = "";
        public int ReceiptSignatureFlag;
        public string DccCurrency = "";
        public int DccAmount;
        public int DccAmountExp;
        public int DccExrate;
        public int DccExrateExp;
        public int DeviceControlClass;
        public int DeviceControlCommand;
        public int DeviceControlResult;
        public string DeviceControlData = "";
        public int PrinterState;
        public int LoyaltyCouponCount;
        public string LoyaltyData = "";

        public Applications Applications;

        readonly Terminal terminal;
        readonly Random random = new Random();
        readonly HashSet<System.Threading.Timer> timers = new HashSet<System.Threading.Timer>();
        Control marshal;
        bool disposed;
        bool pending;
        int readerState;
        int waitingTrx;
        int trxCount;
        int trxRefCounter = 100000;
        // the approved transaction that awaits its commit
        string commitType;
        string commitCurrency;
        int commitAmount;
        // the totals since Open: currency to count and sum
        readonly SortedDictionary<string, int[]> totals = new SortedDictionary<string, int[]>();
        // property groups, group * 1000 + id to value
        readonly SortedDictionary<int, string> properties;
        // the order numbers of the card commands run, and the one ReadProperty gave last
        readonly List<int> cardCommands = new List<int>();
        int cardCommandRead = -1;
        StringBuilder printJob;
        int couponCursor;
        readonly List<string> redeemed = new List<string>();

        public Driver()
        {
            terminal = Terminal.Load();
            Currency = terminal.Currency;
            Applications = new Applications(terminal.Applications);
            properties = new SortedDictionary<int, string>(terminal.Properties);
        }

        public void SetEventsMarshaled(Control control, int mask)
        {
            marshal = control;
        }

        public void Dispose()
        {
            lock (timers)
            {
                disposed = true;
                foreach (System.Threading.Timer t in timers)
                    t.Dispose();
                timers.Clear();
            }
        }

        // events ------------------------------------------------------------------------------

        /// <summary>Runs a step after the current call, on the marshaling control's thread.</summary>
        void Raise(Action step)
        {
            if (disposed)
                return;
            if (marshal == null)
            {
                ThreadPool.QueueUserWorkItem(delegate { step(); });
                return;
            }
            try
            {
                marshal.BeginInvoke(step);
            }
            catch (InvalidOperationException)
            {
                // the window is gone
            }
        }

        void Later(int ms, Action step)
        {
            lock (timers)
            {
                if (disposed)
                    return;
                System.Threading.Timer timer = null;
                timer = new System.Threading.Timer(delegate
                {
                    lock (timers)
                    {
                        timers.Remove(timer);
                        timer.Dispose();
                    }
                    Raise(step);
                }, null, ms, Timeout.Infinite);
                timers.Add(timer);
            }
        }

        void SetStatus(int status)
        {
            Status = status;
            Raise(delegate { if (OnStatusChangeEvent != null) OnStatusChangeEvent(status); });
        }

        void DeviceMsg(int code, string msg)
        {
            if (OnDeviceMsgEvent != null)
                OnDeviceMsgEvent(code, msg);
        }

        void DeviceEvent(int code)
        {
            if (OnDeviceEventEvent != null)
                OnDeviceEventEvent(code, "");
        }

        // commands ----------------------------------------------------------------------------

        /// <summary>Takes a command, or refuses it with its exception code.</summary>
        int Accept()
        {
            int code = ExceptionCodes.Ok;
            if (Status != 2 && Status != 3)
                code = ExceptionCodes.NotConnected;
            else if (pending)
                code = ExceptionCodes.CommandPending;
            if (code != ExceptionCodes.Ok)
            {
                ExceptionMessage = ExceptionCodes.ErrorText(code, 0);
                return code;
            }
            pending = true;
            SetStatus(3);
            return code;
        }

        void ClearResult()
        {
            ReceiptCopyCount = 0;
            ReceiptText = "";
            ReceiptMerchantCount = 0;
            ReceiptMerchantText = "";
        }

        void Finish(int command, int code, int nativeStatus, string nativeMessage)
        {
            pending = false;
            CompletedCommand = command;
            ExceptionCode = code;
            ExceptionMessage = ExceptionCodes.ErrorText(code, 0);
            NativeStatus = nativeStatus;
            NativeMessage = nativeMessage;
            if (OnCommandCompleteEvent != null)
                OnCommandCompleteEvent(code);
        }

        void Finish(int command, int code)
        {
            Finish(command, code, 0, "");
        }

        /// <summary>Runs a command that completes after a short while with the step's code.</summary>
        int Command(int command, Func<int> step)
        {
            int res = Accept();
            if (res == ExceptionCodes.Ok)
                Later(CommandDelay, delegate
                {
                    ClearResult();
                    Finish(command, step());
                });
            return res;
        }

        public int Connect()
        {
            if (Status == 0)
            {
                SetStatus(1);
                Later(CommandDelay, delegate { if (Status == 1) SetStatus(2); });
            }
            return 0;
        }

        public int Disconnect()
        {
            pending = false;
            waitingTrx = 0;
            SetStatus(0);
            return 0;
        }

        public int Complete(int code)
        {
            SetStatus(2);
            return 0;
        }

        public int Open()
        {
            return Command(1, delegate
            {
                DeviceStatusCode = 1;
                SetReceipt(new string[] { "SHIFT OPEN", "ComfortPay method: " + ComfortPayMethod }, false);
                DeviceEvent(readerState);
                return ExceptionCodes.Ok;
            });
        }

        public int Close()
        {
            return Command(2, delegate
            {
                DeviceStatusCode = 0;
                SetReceipt(TotalsLines("SHIFT CLOSED"), false);
                totals.Clear();
                DeviceEvent(readerState);
                return ExceptionCodes.Ok;
            });
        }

        public int Balance()
        {
            return Command(7, delegate
            {
                SetReceipt(TotalsLines("BALANCE"), false);
                return ExceptionCodes.Ok;
            });
        }

        public int QueryStatus()
        {
            return Command(6, delegate
            {
                DeviceEvent(readerState);
                return ExceptionCodes.Ok;
            });
        }

        public int Commit(bool ok)
        {
            return Command(4, delegate { return Book(ok, null); });
        }

        public int CommitAmount(int amount)
        {
            return Command(5, delegate { return Book(true, amount); });
        }

        int Book(bool ok, int? amount)
        {
            if (OperationPhase != 2)
                return ExceptionCodes.NothingToCommit;
            OperationPhase = 0;
            if (ok)
                AddToTotals(commitType, commitCurrency, amount ?? commitAmount);
            return ExceptionCodes.Ok;
        }

        /// <summary>
        /// Ends a transaction that waits for the card, or the currency choice after DCC phase 1.
        /// </summary>
        public int Abort()
        {
            if (waitingTrx == 0 && DccMode != 2)
            {
                ExceptionMessage = ExceptionCodes.ErrorText(ExceptionCodes.NothingToAbort, 0);
                return ExceptionCodes.NothingToAbort;
            }
            if (waitingTrx == 0)
            {
                DccMode = 0;
                pending = true;
                SetStatus(3);
            }
            waitingTrx = 0;
            Raise(delegate
            {
                CardOut();
                ClearResult();
                Finish(3, ExceptionCodes.Aborted, 4, "transaction aborted");
            });
            return 0;
        }

        // transaction -------------------------------------------------------------------------

        public int Transaction(string type, int amount, int options)
        {
            int res = Accept();
            if (res != ExceptionCodes.Ok)
                return res;
            if (DeviceStatusCode != 1)
            {
                Later(CommandDelay, delegate
                {
                    ClearResult();
                    Finish(3, ExceptionCodes.ShiftNotOpen, 12, "shift closed, please open the shift");
                });
                return 0;
            }
            int id = ++trxCount;
            waitingTrx = id;
            Raise(delegate { DeviceMsg(0, FormatAmount(Currency, amount) + "\nPlease insert card"); });
            Later(CardDelay, delegate
            {
                if (waitingTrx != id)
                    return;
                CardIn();
                Later(ProcessDelay, delegate
                {
                    if (waitingTrx != id)
                        return;
                    waitingTrx = 0;
                    ClearResult();
                    Process(type, amount);
                    CardOut();
                    Finish(3, ExceptionCodes.Ok);
                });
            });
            return 0;
        }

        void CardIn()
        {
            string pan = terminal.Card[0];
            if (EntryMode == "M")
            {
                int start = Track2.IndexOf(';') + 1;
                int end = Track2.IndexOf('=');
                pan = end > start ? Track2.Substring(start, end - start) : Track2.Substring(start);
            }
            CardNumber = pan.Length > 4 ? new string('*', pan.Length - 4) + pan.Substring(pan.Length - 4) : pan;
            using (SHA256 sha = SHA256.Create())
                CardPanHash = BitConverter.ToString(sha.ComputeHash(Encoding.ASCII.GetBytes(pan))).Replace("-", "");
            ApplicationName = terminal.Card[1];
            CardLanguage = terminal.Card[2];
            ProcessingTarget = Convert.ToInt32(terminal.Card[3]);
            HasCardInfos = 1;
            readerState = 1;
            DeviceEvent(1);
        }

        void CardOut()
        {
            DeviceMsg(1, "");
            if (readerState == 0)
                return;
            HasCardInfos = 0;
            readerState = 0;
            DeviceEvent(0);
        }

        /// <summary>The first phases (mode 1) book nothing; the others are a sale.</summary>
        void Process(string type, int amount)
        {
            if (DccMode == 1)
            {
                SetDcc(amount);
                DccMode = 2;
                return;
            }
            if (LoyaltyMode == 1)
            {
                couponCursor = 0;
                LoyaltyMode = 2;
                LoyaltyCouponCount = terminal.Coupons.Count;
                LoyaltyData = terminal.Loyalty;
                return;
            }
            if (PetrolMode == 1)
            {
                PetrolMode = 2;
                return;
            }
            if (DccMode == 3)
            {
                SetDcc(amount);
                DccMode = 5;
            }
            else if (DccMode == 4)
                DccMode = 6;
            else
                DccMode = 0;
            Approve(type, amount);
            if (LoyaltyMode == 3)
            {
                LoyaltyMode = terminal.Loyalty.Length > 0 ? 4 : 5;
                LoyaltyData = terminal.Loyalty;
                if (redeemed.Count > 0)
                    LoyaltyData += "; redeemed: " + string.Join(", ", redeemed.ToArray());
                redeemed.Clear();
            }
            else
                LoyaltyMode = 0;
        }

        void SetDcc(int amount)
        {
            string[] dcc = terminal.Dcc[0];
            DccCurrency = dcc[0];
            DccExrate = Convert.ToInt32(dcc[1]);
            DccExrateExp = Convert.ToInt32(dcc[2]);
            DccAmountExp = 2;
            DccAmount = (int)Math.Round(amount * Math.Pow(10, DccExrateExp) / DccExrate);
        }

        void Approve(string type, int amount)
        {
            string origRef = TrxRefNum;
            if (type != "referral" || AuthCode.Length == 0)
                AuthCode = random.Next(0, 1000000).ToString("D6");
            TrxRefNum = (++trxRefCounter).ToString();
            SixTrxRefNum = "2:2:1:" + TrxRefNum;

            List<string> lines = new List<string>();
            lines.Add(type.ToUpper());
            lines.Add(FormatAmount(Currency, amount));
            if (DccMode == 5)
            {
                lines.Add(FormatAmount(DccCurrency, DccAmount));
                lines.Add("Rate: " + DccCurrency + " 1.00 = " + Currency + " " + FormatRate(DccExrate, DccExrateExp));
            }
            lines.Add(CardNumber);
            lines.Add(ApplicationName);
            lines.Add("Entry mode: " + EntryMode);
            lines.Add("Auth code: " + AuthCode);
            lines.Add("Trx ref: " + TrxRefNum);
            if (RefNumber.Length > 0)
                lines.Add("Ref. No.: " + RefNumber);
            if (type == "debit-wCB" && AmountOther != 0)
                lines.Add("Cashback: " + FormatAmount(Currency, AmountOther));
            if (type == "topup" && TopupIssuerName.Length > 0)
                lines.Add("Issuer: " + TopupIssuerName);
            if (NbrInstalments > 0)
                lines.Add("Instalments: " + NbrInstalments);
            if (EcrSeqCounter > 0)
                lines.Add("ECR seq: " + EcrSeqCounter);
            if (AddMerchantData.Length > 0)
                lines.Add("Merchant data: " + AddMerchantData);
            if (type == "credit" && DccOriginalDate.Length > 0)
                lines.Add("Orig. date: " + DccOriginalDate);
            if (type == "reserved")
                lines.Add("Orig. ref: " + origRef + "  amount: " + FormatAmount(Currency, AmountOrig));
            if (LoyaltyInfo.Length > 0)
                lines.Add("Loyalty: " + LoyaltyInfo);
            SetReceipt(lines.ToArray(), true);

            ReceiptSignatureFlag = 0;
            if ((ReceiptOptions & 4) == 0)
            {
                if (EntryMode == "M")
                    ReceiptSignatureFlag = 1;
                else if (type == "credit")
                    ReceiptSignatureFlag = 2;
            }

            commitType = type;
            commitCurrency = Currency;
            commitAmount = amount;
            if (CommitRequired == 1)
                OperationPhase = 2;
            else
                AddToTotals(type, Currency, amount);
        }

        void AddToTotals(string type, string currency, int amount)
        {
            if (type == "credit" || type == "reversal")
                amount = -amount;
            int[] total;
            if (!totals.TryGetValue(currency, out total))
                totals[currency] = total = new int[2];
            total[0]++;
            total[1] += amount;
        }

        // device control, printer, wallet and properties -------------------------------------

        public int DeviceControl(int controlClass, int command)
        {
            return Command(8, delegate
            {
                DeviceControlClass = controlClass;
                DeviceControlCommand = command;
                DeviceControlResult = 0;
                DeviceControlData = "";
                foreach (string[] dc in terminal.DeviceControls)
                    if (dc[0] == controlClass.ToString() && dc[1] == command.ToString())
                    {
                        DeviceControlData = dc[2];
                        break;
                    }
                if (controlClass == 5 && command == 1)
                {
                    List<string> lines = new List<string>();
                    lines.Add("EXCHANGE RATES");
                    foreach (string[] dcc in terminal.Dcc)
                        lines.Add(dcc[0] + " " + FormatRate(Convert.ToInt32(dcc[1]), Convert.ToInt32(dcc[2])));
                    SetReceipt(lines.ToArray(), false);
                }
                else if (controlClass == 1 && command == 5)
                    DeviceEvent(2);
                else if (controlClass == 10)
                    Dialog(command);
                return ExceptionCodes.Ok;
            });
        }

        void Dialog(int command)
        {
            if (command == 2)
                DeviceMsg(1, "");
            else if (command == 3)
            {
                StringBuilder text = new StringBuilder("Dialog " + DialogResource);
                List<int> shown = new List<int>();
                foreach (KeyValuePair<int, string> p in properties)
                    if (p.Key / 1000 == 32)
                    {
                        text.Append("\n").Append(p.Value);
                        shown.Add(p.Key);
                    }
                foreach (int key in shown)
                    properties.Remove(key);
                DeviceMsg(0, text.ToString());
            }
            else if (command == 4)
                cardCommands.Add(DialogCCOrderNumber);
        }

        public void WriteProperty(int group, int id, string value)
        {
            properties[group * 1000 + id] = value;
        }

        /// <summary>
        /// (32, 31) gives the first card command run, (32, 32) the next, (32, 33) the response type
        /// of the one given last.
        /// </summary>
        public string ReadProperty(int group, int id)
        {
            if (group == 32 && (id == 31 || id == 32))
            {
                cardCommandRead = id == 31 ? 0 : cardCommandRead + 1;
                return cardCommandRead < cardCommands.Count ? cardCommands[cardCommandRead].ToString() : "";
            }
            if (group == 32 && id == 33)
                return cardCommandRead >= 0 && cardCommandRead < cardCommands.Count ? "0" : "";
            string value;
            return properties.TryGetValue(group * 1000 + id, out value) ? value : "";
        }

        /// <summary>
        /// Option 0 state, 1 first, 2 subsequent, 3 final (the job is printed to standard output),
        /// 9 abort.
        /// </summary>
        public int PrintOnEFT(string text, int option)
        {
            return Command(12, delegate
            {
                PrinterState = 0;
                if (option == 1)
                    printJob = new StringBuilder(text);
                else if (option == 2 || option == 3)
                {
                    if (printJob == null)
                        PrinterState = 1;
                    else
                        printJob.Append(text);
                }
                else if (option == 9)
                    printJob = null;
                if (printJob != null && printJob.Length > 4000)
                {
                    PrinterState = 22;
                    printJob = null;
                }
                else if (option == 3 && printJob != null)
                {
                    Console.WriteLine(printJob.ToString());
                    printJob = null;
                }
                return ExceptionCodes.Ok;
            });
        }

        /// <summary>
        /// The PayMob wallet: "04", two hex digits of the body's length, the body of
        /// ';'-separated key=value tags; the reply is built the same way.
        /// </summary>
        public int DeviceAccess(string application)
        {
            return Command(11, delegate
            {
                if (application != "PayMob")
                    return ExceptionCodes.UnknownApplication;
                string request = DeviceAccessData;
                int length;
                if (request.Length < 4 || !request.StartsWith("04")
                    || !int.TryParse(request.Substring(2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out length)
                    || length != request.Length - 4)
                    return ExceptionCodes.InvalidData;
                Dictionary<string, string> tags = new Dictionary<string, string>();
                foreach (string tag in request.Substring(4).Split(';'))
                {
                    int eq = tag.IndexOf('=');
                    if (eq > 0)
                        tags[tag.Substring(0, eq)] = tag.Substring(eq + 1);
                }
                string aid, function, reason;
                tags.TryGetValue("AID", out aid);
                tags.TryGetValue("Function", out function);
                string reply = "Version=1;AID=" + aid + ";Function=" + function;
                string error = "00";
                switch (function)
                {
                    case "01":
                        couponCursor = 0;
                        break;
                    case "21":
                        couponCursor = 0;
                        reply += ";AvCoupons=" + terminal.Coupons.Count + ";ConsDataLoyalty=" + terminal.Loyalty;
                        break;
                    case "34":
                        if (couponCursor < terminal.Coupons.Count)
                            reply += ";CouponId=" + terminal.Coupons[couponCursor++];
                        else
                            error = "01";
                        break;
                    case "36":
                        redeemed.Clear();
                        break;
                    case "37":
                        if (!tags.TryGetValue("CouponRejectReason", out reason) || reason.Length == 0)
                            redeemed.Add(tags.ContainsKey("CouponId") ? tags["CouponId"] : "");
                        break;
                    case "90":
                        break;
                    default:
                        error = "01";
                        break;
                }
                reply += ";ErrorCode=" + error;
                DeviceAccessData = "04" + reply.Length.ToString("X2") + reply;
                return ExceptionCodes.Ok;
            });
        }

        // receipts ----------------------------------------------------------------------------

        static string FormatAmount(string currency, long amount)
        {
            return currency + " " + (amount / 100m).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>A rate with exp decimals: 10523, 4 gives "1.0523".</summary>
        static string FormatRate(int rate, int exp)
        {
            return (rate / (decimal)Math.Pow(10, exp)).ToString("F" + exp, CultureInfo.InvariantCulture);
        }

        string[] TotalsLines(string title)
        {
            List<string> lines = new List<string>();
            lines.Add(title);
            foreach (KeyValuePair<string, int[]> total in totals)
                lines.Add(total.Value[0] + " trx " + FormatAmount(total.Key, total.Value[1]));
            if (totals.Count == 0)
                lines.Add("no transactions");
            return lines.ToArray();
        }

        /// <summary>
        /// The receipt of the completion: header, ECR and terminal lines unless ReceiptOptions
        /// suppresses them, then the body; each line cut to PrinterWidth.
        /// </summary>
        void SetReceipt(string[] body, bool merchantCopy)
        {
            List<string> lines = new List<string>();
            if ((ReceiptOptions & 1) == 0)
            {
                lines.Add("EFT TERMINAL");
                lines.Add(DateTime.Now.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture));
            }
            if ((ReceiptOptions & 128) == 0)
                lines.Add("ECR: " + ECRId + "  Cashier: " + Cashier);
            if ((ReceiptOptions & 256) == 0)
                lines.Add("Terminal: " + DeviceId);
            lines.AddRange(body);
            StringBuilder text = new StringBuilder();
            foreach (string line in lines)
                text.Append(line.Length > PrinterWidth ? line.Substring(0, Math.Max(PrinterWidth, 0)) : line).Append("\r\n");
            ReceiptText = text.ToString();
            ReceiptCopyCount = 1;
            if (merchantCopy)
            {
                ReceiptMerchantText = ReceiptText;
                ReceiptMerchantCount = 1;
            }
        }
    }
}
