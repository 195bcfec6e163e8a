/*
 * Runs a cash-register simulator window around a tk_eft.Driver that is shared through Globals.eft.
 * CreateEft builds the driver and subscribes four handlers, and each button sends one driver
 * command and writes a trace line through Display. Completions come back through
 * OnCommandCompleteHandler, which names the command by its code, prints receipts for some commands
 * and, while auto-commit is on, commits a transaction that has reached operation phase 2. The
 * status, device-event and device-message handlers update labels and the yellow display list, and
 * each then forwards to the matching handler in Globals. The constructor fills the Globals
 * identifiers before CreateEft, because CreateEft copies them into the driver.
 */
using System;
using tk_eft;

namespace JalriRel
{
	/// <summary>
	/// Holds the shift, transaction and status controls, the trace list lbOut and the driver event
	/// handlers, and opens the other dialogs through Globals.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
    {
        System.ComponentModel.IContainer components;
        System.Windows.Forms.ListBox lbOut;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Button btnClose;
        System.Windows.Forms.Button btnOpen;
        System.Windows.Forms.Button btComfortPay;
        System.Windows.Forms.Label lbDeviceStatus;
        System.Windows.Forms.Label lbReaderStatus;
        System.Windows.Forms.Label lbStatus;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.Label label3;
		System.Windows.Forms.Label label4;
		System.Windows.Forms.Label label5;
		System.Windows.Forms.Label label6;
		System.Windows.Forms.TextBox tbCashier;
		System.Windows.Forms.ComboBox cbLang;
        System.Windows.Forms.Label label7;
        System.Windows.Forms.GroupBox groupBox1;
        System.Windows.Forms.GroupBox groupBox2;
        System.Windows.Forms.Button btBalance;
        System.Windows.Forms.Button btStatusReq;
        System.Windows.Forms.ComboBox cbTransactionType;
		System.Windows.Forms.TextBox tbAmount;
		System.Windows.Forms.TextBox tbCurr;
		System.Windows.Forms.GroupBox gbTransaction;
        System.Windows.Forms.Button btTransOptions;
        System.Windows.Forms.Button btDCC;
        System.Windows.Forms.Button btAbort;
        System.Windows.Forms.Button btTransaction;
        System.Windows.Forms.Button btOptions;
        System.Windows.Forms.Button btCommitNok;
        System.Windows.Forms.Button btCommitOk;
        System.Windows.Forms.CheckBox cbAutoCommit;
        System.Windows.Forms.Button btPrintOnEft;
        System.Windows.Forms.CheckBox cbLog;
		System.Windows.Forms.Button btApps;
		System.Windows.Forms.Button btTransactResults;
		System.Windows.Forms.Button btMobileLoad;
        System.Windows.Forms.Label lbError;
        System.Windows.Forms.Button btDeviceControl;
        System.Windows.Forms.Button btConnect;
        System.Windows.Forms.Button btPartCommit;
        System.Windows.Forms.TextBox tbPartCommit;
		public System.Windows.Forms.TextBox tbDeviceId;
		public System.Windows.Forms.TextBox tbCash;
        System.Windows.Forms.CheckBox cbMasterECR;
        System.Windows.Forms.Button btIFSF;
        System.Windows.Forms.Button btPaymit;
        System.Windows.Forms.ListBox lbDeviceDisplay;

        /// <summary>
        /// Counts every line Display has added to lbOut; it drives the auto-scroll and is never
        /// reset.
        /// </summary>
        int    listCount = 0;
		/// <summary>
		/// Mirrors the Auto Commit check box. Only AutoCommit writes it, and
		/// OnCommandCompleteHandler reads it to decide whether to commit a finished transaction by
		/// itself.
		/// </summary>
		bool   bAutoCommit;
        /// <summary>
        /// Form height captured in MainForm_Load with the log visible; cbLog_CheckedChanged
        /// restores it or shrinks the form relative to it.
        /// </summary>
        int    HeightOrig;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components is only disposed when it was created, and the base form still disposes
            // its controls either way.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lbOut = new System.Windows.Forms.ListBox();
            this.tbDeviceId = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btComfortPay = new System.Windows.Forms.Button();
            this.lbDeviceStatus = new System.Windows.Forms.Label();
            this.lbReaderStatus = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbCash = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbCashier = new System.Windows.Forms.TextBox();
            this.cbLang = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbMasterECR = new System.Windows.Forms.CheckBox();
            this.btApps = new System.Windows.Forms.Button();
            this.btBalance = new System.Windows.Forms.Button();
            this.btStatusReq = new System.Windows.Forms.Button();
            this.cbTransactionType = new System.Windows.Forms.ComboBox();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.tbCurr = new System.Windows.Forms.TextBox();
            this.gbTransaction = new System.Windows.Forms.GroupBox();
            this.btPartCommit = new System.Windows.Forms.Button();
            this.btCommitNok = new System.Windows.Forms.Button();
            this.btCommitOk = new System.Windows.Forms.Button();
            this.cbAutoCommit = new System.Windows.Forms.CheckBox();
            this.btTransactResults = new System.Windows.Forms.Button();
            this.btTransOptions = new System.Windows.Forms.Button();
            this.btMobileLoad = new System.Windows.Forms.Button();
            this.btDCC = new System.Windows.Forms.Button();
            this.btAbort = new System.Windows.Forms.Button();
            this.btTransaction = new System.Windows.Forms.Button();
            this.tbPartCommit = new System.Windows.Forms.TextBox();
            this.btOptions = new System.Windows.Forms.Button();
            this.btPrintOnEft = new System.Windows.Forms.Button();
            this.cbLog = new System.Windows.Forms.CheckBox();
            this.lbError = new System.Windows.Forms.Label();
            this.btDeviceControl = new System.Windows.Forms.Button();
            this.btConnect = new System.Windows.Forms.Button();
            this.btIFSF = new System.Windows.Forms.Button();
            this.btPaymit = new System.Windows.Forms.Button();
            this.lbDeviceDisplay = new System.Windows.Forms.ListBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbTransaction.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbOut
            // 
            this.lbOut.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lbOut.ItemHeight = 14;
            this.lbOut.Location = new System.Drawing.Point(10, 336);
            this.lbOut.Name = "lbOut";
            this.lbOut.Size = new System.Drawing.Size(475, 270);
            this.lbOut.TabIndex = 3;
            // 
            // tbDeviceId
            // 
            this.tbDeviceId.Location = new System.Drawing.Point(68, 14);
            this.tbDeviceId.Name = "tbDeviceId";
            this.tbDeviceId.Size = new System.Drawing.Size(67, 20);
            this.tbDeviceId.TabIndex = 16;
            this.tbDeviceId.Text = "1";
            this.tbDeviceId.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDeviceId.TextChanged += new System.EventHandler(this.tbDeviceId_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 15;
            this.label1.Text = "Device Id:";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(15, 149);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 24);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close Shift";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(15, 123);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(120, 24);
            this.btnOpen.TabIndex = 17;
            this.btnOpen.Text = "Open Shift";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btComfortPay
            // 
            this.btComfortPay.Location = new System.Drawing.Point(384, 279);
            this.btComfortPay.Name = "btComfortPay";
            this.btComfortPay.Size = new System.Drawing.Size(96, 23);
            this.btComfortPay.TabIndex = 19;
            this.btComfortPay.Text = "Comfort Pay ...";
            this.btComfortPay.UseVisualStyleBackColor = true;
            this.btComfortPay.Click += new System.EventHandler(this.btComfortPay_Click);
            // 
            // lbDeviceStatus
            // 
            this.lbDeviceStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbDeviceStatus.Location = new System.Drawing.Point(54, 31);
            this.lbDeviceStatus.Name = "lbDeviceStatus";
            this.lbDeviceStatus.Size = new System.Drawing.Size(97, 17);
            this.lbDeviceStatus.TabIndex = 21;
            this.lbDeviceStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbReaderStatus
            // 
            this.lbReaderStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbReaderStatus.Location = new System.Drawing.Point(54, 48);
            this.lbReaderStatus.Name = "lbReaderStatus";
            this.lbReaderStatus.Size = new System.Drawing.Size(97, 17);
            this.lbReaderStatus.TabIndex = 21;
            this.lbReaderStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbStatus
            // 
            this.lbStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbStatus.Location = new System.Drawing.Point(54, 14);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(97, 17);
            this.lbStatus.TabIndex = 21;
            this.lbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Driver:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 13);
            this.label3.TabIndex = 23;
            this.label3.Text = "Device:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 24;
            this.label4.Text = "Reader:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 13);
            this.label5.TabIndex = 15;
            this.label5.Text = "Cash:";
            // 
            // tbCash
            // 
            this.tbCash.Location = new System.Drawing.Point(68, 36);
            this.tbCash.Name = "tbCash";
            this.tbCash.Size = new System.Drawing.Size(67, 20);
            this.tbCash.TabIndex = 16;
            this.tbCash.Text = "9999";
            this.tbCash.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCash.TextChanged += new System.EventHandler(this.tbCash_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 61);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Cashier:";
            // 
            // tbCashier
            // 
            this.tbCashier.Location = new System.Drawing.Point(68, 58);
            this.tbCashier.Name = "tbCashier";
            this.tbCashier.Size = new System.Drawing.Size(67, 20);
            this.tbCashier.TabIndex = 16;
            this.tbCashier.Text = "1";
            this.tbCashier.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbCashier.TextChanged += new System.EventHandler(this.tbCashier_TextChanged);
            // 
            // cbLang
            // 
            this.cbLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLang.FormattingEnabled = true;
            this.cbLang.Items.AddRange(new object[] {
            "en",
            "de",
            "fr",
            "it",
            "pl",
            "hu",
            "sl",
            "hr",
            "cs",
            "sk",
            "ro",
            "bg"});
            this.cbLang.Location = new System.Drawing.Point(88, 81);
            this.cbLang.Name = "cbLang";
            this.cbLang.Size = new System.Drawing.Size(47, 21);
            this.cbLang.TabIndex = 26;
            this.cbLang.SelectedIndexChanged += new System.EventHandler(this.cbLang_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 84);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(58, 13);
            this.label7.TabIndex = 25;
            this.label7.Text = "Language:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lbDeviceStatus);
            this.groupBox1.Controls.Add(this.lbReaderStatus);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lbStatus);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(165, 1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(159, 69);
            this.groupBox1.TabIndex = 27;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Status";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnOpen);
            this.groupBox2.Controls.Add(this.cbMasterECR);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cbLang);
            this.groupBox2.Controls.Add(this.tbDeviceId);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbCash);
            this.groupBox2.Controls.Add(this.btApps);
            this.groupBox2.Controls.Add(this.btBalance);
            this.groupBox2.Controls.Add(this.btStatusReq);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.tbCashier);
            this.groupBox2.Location = new System.Drawing.Point(10, 1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(149, 263);
            this.groupBox2.TabIndex = 28;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Shift";
            // 
            // cbMasterECR
            // 
            this.cbMasterECR.AutoSize = true;
            this.cbMasterECR.Location = new System.Drawing.Point(18, 105);
            this.cbMasterECR.Name = "cbMasterECR";
            this.cbMasterECR.Size = new System.Drawing.Size(83, 17);
            this.cbMasterECR.TabIndex = 27;
            this.cbMasterECR.Text = "Master ECR";
            this.cbMasterECR.UseVisualStyleBackColor = true;
            this.cbMasterECR.CheckedChanged += new System.EventHandler(this.cbMasterECR_CheckedChanged);
            // 
            // btApps
            // 
            this.btApps.Location = new System.Drawing.Point(15, 234);
            this.btApps.Name = "btApps";
            this.btApps.Size = new System.Drawing.Size(120, 24);
            this.btApps.TabIndex = 18;
            this.btApps.Text = "Applications";
            this.btApps.Click += new System.EventHandler(this.btApps_Click);
            // 
            // btBalance
            // 
            this.btBalance.Location = new System.Drawing.Point(15, 205);
            this.btBalance.Name = "btBalance";
            this.btBalance.Size = new System.Drawing.Size(120, 24);
            this.btBalance.TabIndex = 18;
            this.btBalance.Text = "Balance";
            this.btBalance.Click += new System.EventHandler(this.btBalance_Click);
            // 
            // btStatusReq
            // 
            this.btStatusReq.Location = new System.Drawing.Point(15, 176);
            this.btStatusReq.Name = "btStatusReq";
            this.btStatusReq.Size = new System.Drawing.Size(120, 24);
            this.btStatusReq.TabIndex = 18;
            this.btStatusReq.Text = "Request Status";
            this.btStatusReq.Click += new System.EventHandler(this.btStatusReq_Click);
            // 
            // cbTransactionType
            // 
            this.cbTransactionType.FormattingEnabled = true;
            this.cbTransactionType.Items.AddRange(new object[] {
            "debit",
            "credit",
            "reversal",
            "cash-advance",
            "debit-wCB",
            "own-risk",
            "referral",
            "topup",
            "preauthorization",
            "debit-preaut",
            "reservation",
            "reservation-extend",
            "reserved",
            "reservation-cancellation",
            "card-balance",
            "load",
            "collect",
            "buy",
            "load-reversal",
            "collect-reversal",
            "buy-reversal"});
            this.cbTransactionType.Location = new System.Drawing.Point(9, 16);
            this.cbTransactionType.Name = "cbTransactionType";
            this.cbTransactionType.Size = new System.Drawing.Size(165, 21);
            this.cbTransactionType.TabIndex = 26;
            this.cbTransactionType.SelectedIndexChanged += new System.EventHandler(this.cbTransactionType_SelectedIndexChanged);
            this.cbTransactionType.TextChanged += new System.EventHandler(this.cbTransactionType_TextChanged);
            // 
            // tbAmount
            // 
            this.tbAmount.Location = new System.Drawing.Point(69, 40);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(82, 20);
            this.tbAmount.TabIndex = 16;
            this.tbAmount.Text = "300";
            this.tbAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbAmount.TextChanged += new System.EventHandler(this.tbAmount_TextChanged);
            // 
            // tbCurr
            // 
            this.tbCurr.Location = new System.Drawing.Point(17, 40);
            this.tbCurr.Name = "tbCurr";
            this.tbCurr.Size = new System.Drawing.Size(34, 20);
            this.tbCurr.TabIndex = 16;
            this.tbCurr.Text = "CHF";
            this.tbCurr.TextChanged += new System.EventHandler(this.tbCurr_TextChanged);
            // 
            // gbTransaction
            // 
            this.gbTransaction.Controls.Add(this.btPartCommit);
            this.gbTransaction.Controls.Add(this.btCommitNok);
            this.gbTransaction.Controls.Add(this.btCommitOk);
            this.gbTransaction.Controls.Add(this.cbAutoCommit);
            this.gbTransaction.Controls.Add(this.btTransactResults);
            this.gbTransaction.Controls.Add(this.btTransOptions);
            this.gbTransaction.Controls.Add(this.btMobileLoad);
            this.gbTransaction.Controls.Add(this.btDCC);
            this.gbTransaction.Controls.Add(this.btAbort);
            this.gbTransaction.Controls.Add(this.btTransaction);
            this.gbTransaction.Controls.Add(this.cbTransactionType);
            this.gbTransaction.Controls.Add(this.tbCurr);
            this.gbTransaction.Controls.Add(this.tbPartCommit);
            this.gbTransaction.Controls.Add(this.tbAmount);
            this.gbTransaction.Location = new System.Drawing.Point(165, 104);
            this.gbTransaction.Name = "gbTransaction";
            this.gbTransaction.Size = new System.Drawing.Size(320, 169);
            this.gbTransaction.TabIndex = 29;
            this.gbTransaction.TabStop = false;
            this.gbTransaction.Text = "Transaction";
            // 
            // btPartCommit
            // 
            this.btPartCommit.Location = new System.Drawing.Point(9, 143);
            this.btPartCommit.Name = "btPartCommit";
            this.btPartCommit.Size = new System.Drawing.Size(109, 23);
            this.btPartCommit.TabIndex = 33;
            this.btPartCommit.Text = "CommitAmount";
            this.btPartCommit.UseVisualStyleBackColor = true;
            this.btPartCommit.Click += new System.EventHandler(this.btPartCommit_Click);
            // 
            // btCommitNok
            // 
            this.btCommitNok.Location = new System.Drawing.Point(99, 117);
            this.btCommitNok.Name = "btCommitNok";
            this.btCommitNok.Size = new System.Drawing.Size(75, 23);
            this.btCommitNok.TabIndex = 32;
            this.btCommitNok.Text = "Commit Nok";
            this.btCommitNok.UseVisualStyleBackColor = true;
            this.btCommitNok.Click += new System.EventHandler(this.btCommitNok_Click);
            // 
            // btCommitOk
            // 
            this.btCommitOk.Location = new System.Drawing.Point(9, 117);
            this.btCommitOk.Name = "btCommitOk";
            this.btCommitOk.Size = new System.Drawing.Size(75, 23);
            this.btCommitOk.TabIndex = 32;
            this.btCommitOk.Text = "Commit Ok";
            this.btCommitOk.UseVisualStyleBackColor = true;
            this.btCommitOk.Click += new System.EventHandler(this.btCommitOk_Click);
            // 
            // cbAutoCommit
            // 
            this.cbAutoCommit.AutoSize = true;
            this.cbAutoCommit.Checked = true;
            this.cbAutoCommit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoCommit.Location = new System.Drawing.Point(11, 99);
            this.cbAutoCommit.Name = "cbAutoCommit";
            this.cbAutoCommit.Size = new System.Drawing.Size(85, 17);
            this.cbAutoCommit.TabIndex = 31;
            this.cbAutoCommit.Text = "Auto Commit";
            this.cbAutoCommit.UseVisualStyleBackColor = true;
            this.cbAutoCommit.CheckedChanged += new System.EventHandler(this.cbAutoCommit_CheckedChanged);
            // 
            // btTransactResults
            // 
            this.btTransactResults.Location = new System.Drawing.Point(196, 136);
            this.btTransactResults.Name = "btTransactResults";
            this.btTransactResults.Size = new System.Drawing.Size(113, 23);
            this.btTransactResults.TabIndex = 30;
            this.btTransactResults.Text = "Transact Results ...";
            this.btTransactResults.UseVisualStyleBackColor = true;
            this.btTransactResults.Click += new System.EventHandler(this.btTransactResults_Click);
            // 
            // btTransOptions
            // 
            this.btTransOptions.Location = new System.Drawing.Point(196, 15);
            this.btTransOptions.Name = "btTransOptions";
            this.btTransOptions.Size = new System.Drawing.Size(113, 23);
            this.btTransOptions.TabIndex = 30;
            this.btTransOptions.Text = "Transact Options ...";
            this.btTransOptions.UseVisualStyleBackColor = true;
            this.btTransOptions.Click += new System.EventHandler(this.btTransOptions_Click);
            // 
            // btMobileLoad
            // 
            this.btMobileLoad.Location = new System.Drawing.Point(196, 69);
            this.btMobileLoad.Name = "btMobileLoad";
            this.btMobileLoad.Size = new System.Drawing.Size(113, 23);
            this.btMobileLoad.TabIndex = 29;
            this.btMobileLoad.Text = "Mobile Load ...";
            this.btMobileLoad.UseVisualStyleBackColor = true;
            this.btMobileLoad.Click += new System.EventHandler(this.btMobileLoad_Click);
            // 
            // btDCC
            // 
            this.btDCC.Location = new System.Drawing.Point(196, 42);
            this.btDCC.Name = "btDCC";
            this.btDCC.Size = new System.Drawing.Size(113, 23);
            this.btDCC.TabIndex = 29;
            this.btDCC.Text = "DCC ...";
            this.btDCC.UseVisualStyleBackColor = true;
            this.btDCC.Click += new System.EventHandler(this.btDCC_Click);
            // 
            // btAbort
            // 
            this.btAbort.Location = new System.Drawing.Point(124, 65);
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size(50, 30);
            this.btAbort.TabIndex = 27;
            this.btAbort.Text = "Abort";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            // 
            // btTransaction
            // 
            this.btTransaction.Location = new System.Drawing.Point(9, 65);
            this.btTransaction.Name = "btTransaction";
            this.btTransaction.Size = new System.Drawing.Size(109, 30);
            this.btTransaction.TabIndex = 27;
            this.btTransaction.Text = "Do Transaction";
            this.btTransaction.UseVisualStyleBackColor = true;
            this.btTransaction.Click += new System.EventHandler(this.btTransaction_Click);
            // 
            // tbPartCommit
            // 
            this.tbPartCommit.Location = new System.Drawing.Point(124, 145);
            this.tbPartCommit.Name = "tbPartCommit";
            this.tbPartCommit.Size = new System.Drawing.Size(50, 20);
            this.tbPartCommit.TabIndex = 16;
            this.tbPartCommit.Text = "300";
            this.tbPartCommit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btOptions
            // 
            this.btOptions.Location = new System.Drawing.Point(369, 7);
            this.btOptions.Name = "btOptions";
            this.btOptions.Size = new System.Drawing.Size(113, 25);
            this.btOptions.TabIndex = 19;
            this.btOptions.Text = "Options ...";
            this.btOptions.UseVisualStyleBackColor = true;
            this.btOptions.Click += new System.EventHandler(this.btOptions_Click);
            // 
            // btPrintOnEft
            // 
            this.btPrintOnEft.Location = new System.Drawing.Point(282, 279);
            this.btPrintOnEft.Name = "btPrintOnEft";
            this.btPrintOnEft.Size = new System.Drawing.Size(96, 23);
            this.btPrintOnEft.TabIndex = 19;
            this.btPrintOnEft.Text = "Print on EFT ... ...";
            this.btPrintOnEft.UseVisualStyleBackColor = true;
            this.btPrintOnEft.Click += new System.EventHandler(this.btPrintOnEft_Click);
            // 
            // cbLog
            // 
            this.cbLog.AutoSize = true;
            this.cbLog.Checked = true;
            this.cbLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLog.Location = new System.Drawing.Point(13, 298);
            this.cbLog.Name = "cbLog";
            this.cbLog.Size = new System.Drawing.Size(64, 17);
            this.cbLog.TabIndex = 30;
            this.cbLog.Text = "Logging";
            this.cbLog.UseVisualStyleBackColor = true;
            this.cbLog.CheckedChanged += new System.EventHandler(this.cbLog_CheckedChanged);
            // 
            // lbError
            // 
            this.lbError.BackColor = System.Drawing.SystemColors.Info;
            this.lbError.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbError.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbError.Location = new System.Drawing.Point(165, 87);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(315, 17);
            this.lbError.TabIndex = 21;
            this.lbError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbError.Visible = false;
            // 
            // btDeviceControl
            // 
            this.btDeviceControl.Location = new System.Drawing.Point(174, 279);
            this.btDeviceControl.Name = "btDeviceControl";
            this.btDeviceControl.Size = new System.Drawing.Size(102, 23);
            this.btDeviceControl.TabIndex = 19;
            this.btDeviceControl.Text = "Device Control ... ";
            this.btDeviceControl.UseVisualStyleBackColor = true;
            this.btDeviceControl.Click += new System.EventHandler(this.btDeviceControl_Click);
            // 
            // btConnect
            // 
            this.btConnect.Location = new System.Drawing.Point(10, 269);
            this.btConnect.Name = "btConnect";
            this.btConnect.Size = new System.Drawing.Size(101, 23);
            this.btConnect.TabIndex = 31;
            this.btConnect.Text = "Connect";
            this.btConnect.UseVisualStyleBackColor = true;
            this.btConnect.Click += new System.EventHandler(this.btConnect_Click);
            // 
            // btIFSF
            // 
            this.btIFSF.Location = new System.Drawing.Point(384, 306);
            this.btIFSF.Name = "btIFSF";
            this.btIFSF.Size = new System.Drawing.Size(96, 23);
            this.btIFSF.TabIndex = 19;
            this.btIFSF.Text = "Petrol ...";
            this.btIFSF.UseVisualStyleBackColor = true;
            this.btIFSF.Click += new System.EventHandler(this.btIFSF_Click);
            // 
            // btPaymit
            // 
            this.btPaymit.Location = new System.Drawing.Point(174, 306);
            this.btPaymit.Name = "btPaymit";
            this.btPaymit.Size = new System.Drawing.Size(102, 23);
            this.btPaymit.TabIndex = 19;
            this.btPaymit.Text = "SIX PayMobile ... ";
            this.btPaymit.UseVisualStyleBackColor = true;
            this.btPaymit.Click += new System.EventHandler(this.btPaymit_Click);
            // 
            // lbDeviceDisplay
            // 
            this.lbDeviceDisplay.BackColor = System.Drawing.Color.Yellow;
            this.lbDeviceDisplay.FormattingEnabled = true;
            this.lbDeviceDisplay.Location = new System.Drawing.Point(330, 32);
            this.lbDeviceDisplay.Name = "lbDeviceDisplay";
            this.lbDeviceDisplay.Size = new System.Drawing.Size(150, 56);
            this.lbDeviceDisplay.TabIndex = 33;
            this.lbDeviceDisplay.Visible = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(497, 614);
            this.Controls.Add(this.lbDeviceDisplay);
            this.Controls.Add(this.btConnect);
            this.Controls.Add(this.cbLog);
            this.Controls.Add(this.gbTransaction);
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btOptions);
            this.Controls.Add(this.btPaymit);
            this.Controls.Add(this.btDeviceControl);
            this.Controls.Add(this.btPrintOnEft);
            this.Controls.Add(this.btIFSF);
            this.Controls.Add(this.btComfortPay);
            this.Controls.Add(this.lbOut);
            this.Name = "MainForm";
            this.Text = "ECR Simulator";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbTransaction.ResumeLayout(false);
            this.gbTransaction.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        /// <summary>
        /// Replaces Globals.eft with a new driver and subscribes this form's handlers to it. It is
        /// called from the constructor and again from btConnect_Click when Globals.eft is null. The
        /// language "de" matches index 1, which MainForm_Load selects in cbLang.
        /// </summary>
        public void CreateEft()
        {
            Globals.eft = new tk_eft.Driver();
            Globals.eft.OnCommandCompleteEvent += new tk_eft.OnCommandCompleteDelegate(this.OnCommandCompleteHandler);
            Globals.eft.OnDeviceMsgEvent += new tk_eft.OnDeviceMsgDelegate(this.OnDeviceMsgEventHandler);
            Globals.eft.OnDeviceEventEvent += new tk_eft.OnDeviceEventDelegate(this.OnDeviceEvent);
            Globals.eft.OnStatusChangeEvent += new tk_eft.OnStatusChangeDelegate(this.OnStatusChange);
            // activate event in main thread dispatcher 
            // for GUI/event synchronization
            Globals.eft.SetEventsMarshaled(this, 31);
            // initialize connection
            Globals.eft.Language        = "de";
            // The printer width is stored in Globals rather than on the driver.
            Globals.PrinterWidth        = 40;
            Globals.eft.ReceiptOptions  = 0x40;
            Globals.eft.Async           = 1;    // to run in asynchronous mode
            // DeviceId, ECRId and Cashier are copied from Globals here. Later edits in the text
            // boxes go through the Globals setters, which pass them on to the driver.
            Globals.eft.DeviceId        = Globals.DeviceId;
            // ECRId comes from Globals.EcrId, the value the Cash text box edits.
            Globals.eft.ECRId           = Globals.EcrId;
            Globals.eft.Cashier         = Globals.Cashier;
        }
		#endregion

        /// <summary>
        /// The -1 start values match none of the codes handled below, so the first device event
        /// that reports one of them always writes the labels.
        /// </summary>
        public int EFTdeviceStatus = -1;
        public int EFTreaderStatus = -1;

        /// <summary>
        /// InitializeComponent must run first so the text boxes exist. The Globals identifiers are
        /// then set and shown before CreateEft reads them.
        /// </summary>
        public MainForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Appends the application's product version to the window title.
            this.Text = "ECR Simulator V "+System.Windows.Forms.Application.ProductVersion;
            // get form pointer
            Globals.frmMain             = this;
            // initialize TERMINAL_ID
            Globals.DeviceId            = "1";
            tbDeviceId.Text             = Globals.DeviceId;
            // initialize Cash Register Nb
            Globals.EcrId               = "9999";
            tbCash.Text                 = Globals.EcrId;
            // initialize Cashier
            Globals.Cashier             = 1;
            tbCashier.Text              = Globals.Cashier.ToString();
            // Create EFT object
            CreateEft();
        }

        // called as event handler when a Cmd-Complete is received
        protected void OnCommandCompleteHandler(int exceptionCode)
        {
            // Stays empty for completion codes the switch below does not list, so the trace then
            // shows "()".
            string sCmd = "";
            // set if of completed command
            Globals.complCommand = Globals.eft.CompletedCommand;

            // call Complete
            try {
                // Any exception from Complete is swallowed, so receipt printing, tracing and the
                // auto-commit check still run.
                Globals.eft.Complete(0);
            }
            catch {
            }

            // Maps the completed-command code to a name for the trace. Open, Close, Transaction,
            // Commit, Balance and DeviceControl also print a pending receipt. PartialCommit,
            // Print, QueryStatus and Validation do not.
            switch (Globals.complCommand)
            {
                case 3:
                    Globals.PrintReceiptIfExists();
                    sCmd = "Transaction";
                    break;
                case 4:
                    Globals.PrintReceiptIfExists();
                    sCmd = "Commit";
                    break;
                case 5:
                    sCmd = "PartialCommit";
                    break;
                case 1:
                    sCmd = "Open";
                    // if device module has printed receipt, we don't have do it here!
                    Globals.PrintReceiptIfExists();
                    break;
                case 2:
                    sCmd = "Close";
                    // if device module has printed receipt, we don't have do it here!
                    Globals.PrintReceiptIfExists();
                    break;
                case 12:
                    sCmd = "Print";
                    break;
                case 6:
                    sCmd = "QueryStatus";
                    break;
                case 7:
                    sCmd = "Balance";
                    Globals.PrintReceiptIfExists();
                    break;
                case 8:
                    sCmd = "DeviceControl";
                    Globals.PrintReceiptIfExists();
                    break;
                case 10:
                    sCmd = "Validation";
                    break;
            }

            // Zero means the command succeeded; any other value is an error code explained by
            // ExceptionMessage.
            if ( exceptionCode == 0 )
            {
                Display("... Command Completed: " + Globals.complCommand + "(" + sCmd + ")");
                // call individual handler
                Globals.OnCommandCompleteHandler(exceptionCode, Globals.complCommand);
                // Check for Auto-Commit
                if ( Globals.complCommand == 3 && bAutoCommit == true && Globals.eft.OperationPhase == 2 )
                {
                    Display("Commit Request");
                    Globals.IncrementEcrSeqCounterIfSet();
                    Globals.eft.Commit(true);
                }
            }
            else {
                // The error banner stays visible until OnStatusChange reports status 3
                // ("pending").
                lbError.Visible  = true;
                lbError.Text = "Error " + exceptionCode + ": \"" + Globals.eft.ExceptionMessage + "\"";
                Display("... Command " + Globals.complCommand + "(" + sCmd + ") Completed with Error " + exceptionCode);
                Display("    \"" + Globals.eft.ExceptionMessage + "\"");
                // The native status line is only traced when the driver supplies a non-empty
                // native message.
                if ( Globals.eft.NativeMessage.Length > 0 )
                    Display("    NativeMessage: " + Globals.eft.NativeStatus + " \"" + Globals.eft.NativeMessage + "\"");
                // call individual handler
                Globals.OnCommandCompleteHandler(exceptionCode, Globals.complCommand);
            }
        }

        // called as event handler when a display message is received
        protected void OnDeviceMsgEventHandler(int deviceMsgCode, string deviceMsg)
        {
            // Code 0 shows the terminal's text one line per list item; for example "Insert
            // card\nAmount 3.00" gives two items. Code 1 hides the list, and other codes leave it
            // as it is. Every code is forwarded to Globals.
            if (deviceMsgCode == 0) {
                lbDeviceDisplay.Visible = true;
                lbDeviceDisplay.Items.Clear();
                string[] words = deviceMsg.Split('\n');
                foreach ( string word in words )
                    lbDeviceDisplay.Items.Add(word);
            }
            else if ( deviceMsgCode == 1 )
                lbDeviceDisplay.Visible = false;
            Globals.OnDeviceMsgEventHandler(deviceMsgCode, deviceMsg);
        }

        /// <summary>
        /// The device status comes from the driver's DeviceStatusCode property, not from the
        /// parameters. The reader state comes from deviceEventCode.
        /// </summary>
        protected void OnDeviceEvent(int deviceEventCode, string applicationKey)
        {
            // The label is only rewritten when the status changes. A code outside 0–7 is stored
            // but leaves the old text.
            if ( EFTdeviceStatus != Globals.eft.DeviceStatusCode )
            {
                EFTdeviceStatus = Globals.eft.DeviceStatusCode;
				switch ( EFTdeviceStatus )
				{
					case 1 :
                        lbDeviceStatus.Text = "open";
						break;
					case 0 :
                        lbDeviceStatus.Text = "closed";
						break;
					case 2 :
                        lbDeviceStatus.Text = "busy";
						break;
					case 3 :
                        lbDeviceStatus.Text = "no answer";
						break;
					case 4 :
                        lbDeviceStatus.Text = "not init";
						break;
					case 5 :
                        lbDeviceStatus.Text = "start problem";
						break;
					case 6 :
                        lbDeviceStatus.Text = "card left";
						break;
					case 7 :
                        lbDeviceStatus.Text = "no answer severe";
						break;
				}  
            }

            // Reader changes are only tracked while the device status is 1 ("open"). Codes other
            // than 0, 1, 2 and 4 are stored without a label or trace. EFTreaderStatus is not reset
            // when the device leaves "open", so after reopening, the same reader code is not shown
            // again.
            if ( EFTdeviceStatus == 1 && EFTreaderStatus != deviceEventCode )
            {
                EFTreaderStatus = deviceEventCode;
                if ( deviceEventCode == 1 )
                {
                    lbReaderStatus.Text = "loaded";
                    Display ("... Reader: card loaded");
                }
                else if ( deviceEventCode == 2 )
                {
                    lbReaderStatus.Text = "ejected";
                    Display ("... Reader: card ejected");
                }
                else if ( deviceEventCode == 0 )
                {
                    lbReaderStatus.Text = "empty";
                    Display ("... Reader empty");
                }
                else if ( deviceEventCode == 4 )
                {
                    lbReaderStatus.Text = "BrandInfo";
                    Display ("... Reader: card loaded with Brand Info");
                }

            }
            // Globals receives every device event, including those that did not change a label.
            Globals.OnDeviceEvent(deviceEventCode, applicationKey);
        }

        /// <summary>
        /// Translates the driver status into the Status label. Status 2 ("connected") turns the
        /// button into "Disconnect" and status 0 turns it back into "Connect", matching the Status
        /// == 2 test in btConnect_Click.
        /// </summary>
        protected void OnStatusChange(int statusCode)
        {
            if ( statusCode == 0 ) {
                lbStatus.Text = "idle";
                btConnect.Text = "Connect";
            }
            else if ( statusCode == 3 ) {
                lbStatus.Text = "pending";
                lbError.Visible = false;
            }
            else if ( statusCode == 5 ) {
                lbStatus.Text = "prepared";
            }
            else if ( statusCode == 2 ) {
                // While connected, operation phase 2 is shown as "conn-prepared". This is the same
                // phase the auto-commit check requires.
                if ( Globals.eft.OperationPhase == 2 ) {
                    lbStatus.Text = "conn-prepared";
                }
                else {
                    lbStatus.Text = "connected";
                }
                btConnect.Text = "Disconnect";
            }
            else if ( statusCode == 1 ) {
                lbStatus.Text = "conn pending";
            }
            else if ( statusCode == 4 ) {
                lbStatus.Text = "error";
            }
        }

        /// <summary>
        /// Setting SelectedIndex fires the change handlers, so Globals.TransactionType becomes
        /// "debit" and the driver language "de". AutoCommit(true) matches the designer's checked
        /// Auto Commit box.
        /// </summary>
        private void MainForm_Load(object sender, System.EventArgs e) {
            cbTransactionType.SelectedIndex = 0;
            cbLang.SelectedIndex = 1;               // "de"
            HeightOrig = this.Height;
            AutoCommit(true);
        }

        /// <summary>
        /// Keeps roughly the last 16 lines in view. The test uses listCount before the increment:
        /// calls 1 to 17 do not scroll. On the 18th call, 17 &gt; 16, listCount becomes 18 and
        /// TopIndex becomes 2.
        /// </summary>
        public void Display(string text) {
            this.lbOut.Items.Add(text);
            if ( listCount++ > 16 )
                this.lbOut.TopIndex = (listCount-16);
        }

        /// <summary>
        /// Lets an open Comfort Pay dialog apply its method setting before the shift is opened.
        /// </summary>
        private void btnOpen_Click(object sender, System.EventArgs e) {
            if ( Globals.frmComfortPay != null ) 
                Globals.frmComfortPay.SetCPMethod();
            Display ("Open ...");
            // Only the immediate return code is checked here. The completion comes back through
            // OnCommandCompleteHandler.
            int res = Globals.eft.Open();
            if ( res != 0 )
                Display("*** error: " + res+" \"" + Globals.eft.ExceptionMessage + "\"");
        }

        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Display ("Close ...");
            // Copies the current field into the driver once more; the Globals.DeviceId setter has
            // already passed each edit on.
            Globals.eft.DeviceId = tbDeviceId.Text;
            // A non-zero return is traced with the driver's exception message. Nothing else
            // changes on the form.
            int res = Globals.eft.Close();
            if ( res != 0 )
                Display("*** error: " + res+" \"" + Globals.eft.ExceptionMessage + "\"");
        }

        private void btComfortPay_Click(object sender, System.EventArgs e)
        {
            // Opens the Comfort Pay dialog at the button's position.
            Globals.ComfortPayShow(btComfortPay.Left, btComfortPay.Top);
        }

        private void btStatusReq_Click(object sender, System.EventArgs e)
        {
            Display ("Status Request ...");
            // The status request also copies the current device id field into the driver first.
            Globals.eft.DeviceId = tbDeviceId.Text;
            int res = Globals.eft.QueryStatus();
            if ( res != 0 )
                Display("*** error: " + res+" \"" + Globals.eft.ExceptionMessage + "\"");
        }

        private void btBalance_Click(object sender, System.EventArgs e) {
            Display("Balance ...");
            // A successful Balance prints its receipt later, in OnCommandCompleteHandler.
            int res = Globals.eft.Balance();
            if ( res != 0 )
                Display("*** error: " + res+" \"" + Globals.eft.ExceptionMessage + "\"");
        }

        private void btOptions_Click(object sender, System.EventArgs e)
        {
            // Positions the options dialog at the button.
            Globals.OptionsShow(btOptions.Left, btOptions.Top);
        }

        private void btTransOptions_Click(object sender, System.EventArgs e)
        {
            // Positions the transaction options dialog at the button.
            Globals.TransactOptionsShow(btTransOptions.Left, btTransOptions.Top);
        }

        private void btManualCardData_Click(object sender, System.EventArgs e)
        {
        }

        private void btDCC_Click(object sender, System.EventArgs e)
        {
            // Positions the DCC dialog at the button.
            Globals.DCCShow(btDCC.Left, btDCC.Top);
        }

        private void cbTransactionType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A picked entry also tells an open DCC dialog that the transaction type changed.
            Globals.TransactionType = cbTransactionType.Text;
            if ( Globals.frmDCC != null )
                Globals.frmDCC.OnFunctionChange();
        }

        /// <summary>
        /// The type list is editable, so typed text also becomes the transaction type, without
        /// notifying the DCC dialog.
        /// </summary>
        private void cbTransactionType_TextChanged(object sender, System.EventArgs e) {
            Globals.TransactionType = cbTransactionType.Text;
        }

        private void tbCurr_TextChanged(object sender, System.EventArgs e) {
            // Only edits made after construction reach the driver. The designer sets "CHF" before
            // this handler is attached.
            Globals.eft.Currency = tbCurr.Text;
        }

        private void tbAmount_TextChanged(object sender, System.EventArgs e)
        {
        }

        private void btTransaction_Click(object sender, System.EventArgs e)
        {
            // Parses the amount box and sends the transaction.
            TransactionRequest();
        }

        public void TransactionRequest()
        {
            int amount;
            // get amount as integer
            try {
                // Convert.ToInt32 throws on text such as "", "3.00" or a value beyond Int32. The
                // request is then dropped after a trace line; "300" gives 300.
                amount = System.Convert.ToInt32(tbAmount.Text);
            }
            catch
            {
                Display ("*** Error *** in Amount");
                return;
            }

            // Passes the parsed amount on to the overload that fills the driver and sends the
            // request.
            TransactionRequest(amount);
        }
        
        /// <summary>
        /// Copies the pending options from Globals into the driver, then starts a transaction of
        /// type Globals.TransactionType.
        /// </summary>
        public void TransactionRequest(int amount)
        {
            Display ("Transaction ...");

            // set card data entry mode
            string cardData = Globals.manualCardData;
            // Without manual card data, the entry mode is "A", bit 1 is cleared from the options
            // and Track2 is emptied. With manual card data, the entry mode is "M", the bit is set,
            // and Track2 and Cvc are filled. For example, options 5 become 4 in the first case,
            // and 4 become 5 in the second.
            if ( cardData == null )
            {
                Globals.eft.EntryMode           = "A";
                if ( (Globals.TransactionOptions & 1) != 0 )
                    Globals.TransactionOptions -=  1;
                Globals.eft.Track2 = "";
            }
            else {
                Globals.eft.EntryMode           = "M";
                Globals.TransactionOptions     |=  1;
                Globals.eft.Track2              = cardData;
                Globals.eft.Cvc                 = Globals.cvc;
            }

            // set reference number
            string refNo = Globals.refNo;
            // A null reference number is not sent, so the driver keeps whatever reference it held
            // before.
            if ( refNo != null )
                Globals.eft.RefNumber           = refNo;

            // Fields that belong to one transaction type are only set for that type. The top-up
            // issuer also requires the Mobile Load dialog to exist.
            if ( Globals.TransactionType == "topup" && Globals.frmMobileLoad != null )
                Globals.eft.TopupIssuerName     = Globals.frmMobileLoad.TopupIssuerName;
            if ( Globals.TransactionType == "debit-wCB" )
                Globals.eft.AmountOther         = Globals.amountOther;
            if ( Globals.TransactionType == "referral" )
                Globals.eft.AuthCode            = Globals.authCode;

            // These four values are copied on every request, whatever the type.
            Globals.eft.NbrInstalments          = Globals.NbrInstalments;
            Globals.eft.EcrSeqCounter           = Globals.EcrSeqCounter;
            Globals.eft.AccountIndex            = Globals.AccountIndex;
            Globals.eft.AddMerchantData         = Globals.AddMerchantData;

            // Only the immediate return code is checked; the outcome arrives later as completion
            // code 3.
            int res = Globals.eft.Transaction(Globals.TransactionType, amount, Globals.TransactionOptions);
            if ( res != 0 )
                Display("*** error: " + res + " \"" + Globals.eft.ExceptionMessage + "\"");

        }

        private void btAbort_Click(object sender, System.EventArgs e)
        {
            Display ("Abort ...");
            // A non-zero return from Abort is traced with the driver's exception message.
            int res = Globals.eft.Abort();
            if ( res != 0 )
                Display("*** error: " + res + " \"" + Globals.eft.ExceptionMessage + "\"");
        }

        /// <summary>
        /// Hides the manual commit buttons and the partial amount box while auto-commit is on, and
        /// shows them when it is off. It keeps bAutoCommit in step with that choice.
        /// </summary>
        void AutoCommit(bool mode)
        {
            if ( mode == true ) {
                btCommitOk.Visible = false;
                btCommitNok.Visible = false;
                btPartCommit.Visible = false;
                tbPartCommit.Visible = false;
                bAutoCommit = true;
            }
            else {
                btCommitOk.Visible = true;
                btCommitNok.Visible = true;
                btPartCommit.Visible = true;
                tbPartCommit.Visible = true;
                bAutoCommit = false;
            }
        }

        private void cbAutoCommit_CheckedChanged(object sender, System.EventArgs e) {
            // Any change of the check box is passed straight to AutoCommit.
            AutoCommit(cbAutoCommit.Checked);
        }

        private void btCommitOk_Click(object sender, System.EventArgs e)
        {
            Display ("Commit ok ...");
            // A positive commit raises the sequence counter, as the auto-commit path does. A
            // negative commit does not.
            Globals.IncrementEcrSeqCounterIfSet();
            int res = Globals.eft.Commit(true);
            if ( res != 0 )
                Display ("*** error: "+res+" \"" + Globals.eft.ExceptionMessage + "\"");
        }

        private void btCommitNok_Click(object sender, System.EventArgs e)
        {
            Display ("Commit not ok ...");
            // Commit(false) sends the negative commit without raising the sequence counter.
            int res = Globals.eft.Commit(false);
            if ( res != 0 )
                Display ("*** error: "+res+" \"" + Globals.eft.ExceptionMessage + "\"");
        }

        /// <summary>
        /// Returns the driver's error code after tracing it, or 0 when the request was accepted.
        /// </summary>
        public int DeviceControlRequest (int controlClass, int command)
        {
            Display (String.Format ("DeviceControl ({0}, {1}) ...", controlClass, command));
            int res = Globals.eft.DeviceControl ( controlClass, command );
            if ( res != 0 ) {
                Display("*** error: " + res+" \"" + Globals.eft.ExceptionMessage + "\"");
                return res;
            }
            return 0;
        }

        private void cbLang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // All items in cbLang are strings, so the cast holds for any selection.
            Globals.eft.Language = (string)cbLang.SelectedItem;
        }

        private void btPrintOnEft_Click(object sender, System.EventArgs e) {
            // Opens the print dialog at the Comfort Pay button's position.
            Globals.PrintOnEFTShow(btComfortPay.Left, btComfortPay.Top);
        }

        private void cbLog_CheckedChanged(object sender, System.EventArgs e) {
            // Hiding the log shrinks the form by the list height plus a 10 px gap. With the
            // designer's 270 px list, the form loses 280 px.
            if ( cbLog.Checked ) 
                this.Height = HeightOrig;
            else
                this.Height = HeightOrig - lbOut.Height - 10;
        }

        private void btApps_Click(object sender, System.EventArgs e) {
            // Opens the applications dialog; no position is passed.
            Globals.AppsShow();
        }

        private void btTransactResults_Click(object sender, System.EventArgs e) {
            // Positions the results dialog at the button.
            Globals.TransactResultsShow(btTransactResults.Left, btTransactResults.Top);
        }

        private void btMobileLoad_Click(object sender, System.EventArgs e) {
            // Positions the Mobile Load dialog at the button.
            Globals.MobileLoadShow(btMobileLoad.Left, btMobileLoad.Top);
        }

        private void btDeviceControl_Click(object sender, System.EventArgs e) {
            // Positions the device control dialog at the button.
            Globals.DeviceControlShow(btDeviceControl.Left, btDeviceControl.Top);
        }

        private void btPaymit_Click(object sender, System.EventArgs e) {
            // Opens the PayMobile dialog at the Device Control button's position.
            Globals.PaymitShow(btDeviceControl.Left, btDeviceControl.Top);
        }

        private void btConnect_Click(object sender, System.EventArgs e) {
            // Recreates the driver if it is missing, then toggles the connection: status 2
            // ("connected") disconnects, and any other status connects.
            if ( Globals.eft == null )
                CreateEft();
            if ( Globals.eft.Status == 2 )
                Globals.eft.Disconnect();
            else
                Globals.eft.Connect();
        }

        private void btPartCommit_Click(object sender, System.EventArgs e) {

            int amount;

            try {
                // Non-numeric or overflowing text stops the commit with a trace line, before the
                // sequence counter is raised.
                amount = System.Convert.ToInt32(tbPartCommit.Text);
            }
            catch {
                Display("*** Error *** in partial Commit");
                return;
            }

            Display("CommitAmount ...");
            Globals.IncrementEcrSeqCounterIfSet();
            // Commits the entered amount; a non-zero return is traced.
            int res = Globals.eft.CommitAmount(amount);
            if (res != 0)
                Display("*** error: " + res + " \"" + Globals.eft.ExceptionMessage + "\"");
        }

        private void tbDeviceId_TextChanged(object sender, System.EventArgs e) {
            // Each edit goes to Globals.DeviceId.
            Globals.DeviceId = tbDeviceId.Text;
        }

        private void tbCash_TextChanged(object sender, System.EventArgs e) {
            // Each edit goes to Globals.EcrId, which CreateEft copies into the driver as ECRId.
            Globals.EcrId = tbCash.Text;
        }

        private void tbCashier_TextChanged(object sender, System.EventArgs e) {
            // Text that is not a valid integer is ignored, so Globals.Cashier keeps its last valid
            // value.
            try {
                Globals.Cashier = System.Convert.ToInt32(tbCashier.Text);
            }
            catch {}
        }

        private void cbMasterECR_CheckedChanged(object sender, System.EventArgs e) {
            // Checked sets UseMode 1, and unchecked sets UseMode 0.
            if ( cbMasterECR.Checked )
                Globals.eft.UseMode = 1;
            else
                Globals.eft.UseMode = 0;
        }

        private void btIFSF_Click(object sender, System.EventArgs e) {
            // Positions the petrol dialog at the button.
            Globals.IFSFShow(btIFSF.Left, btIFSF.Top);
        }

        private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
            // Disposes the shared driver when the main window closes.
            Globals.eft.Dispose ();
        }

    }
}
