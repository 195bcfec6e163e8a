namespace JalriRel
{
    partial class PaymitForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btInit;
        private System.Windows.Forms.Button btAbort;
        private System.Windows.Forms.Button btGetConsumerData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAID;
        private System.Windows.Forms.TextBox tbDevice;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbTextID;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbSoundProfil;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbTimeout;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btPrepareGet;
        private System.Windows.Forms.Button btPrepareAbort;
        private System.Windows.Forms.Button btSend;
        private System.Windows.Forms.TextBox tbPrepare;
        private System.Windows.Forms.Button btPrepareInit;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbLoyaltyInfo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox gbStartTrx;
        private System.Windows.Forms.Button btLoyaltyInit;
        private System.Windows.Forms.Button btNoLoyalty;
        private System.Windows.Forms.GroupBox gbContinueTrx;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbLoyaltyData;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btPhase2;
        private System.Windows.Forms.TextBox tbNewAmount;
        private System.Windows.Forms.Button btLoyalty;
        private System.Windows.Forms.GroupBox gbTrxResult;
        private System.Windows.Forms.Label lbResult;
        private System.Windows.Forms.TextBox tbLoyalDataResult;
        private System.Windows.Forms.ListBox lbReqResp;
        private System.Windows.Forms.DataGridView dgwCoupons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CouponId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Curr;
        private System.Windows.Forms.DataGridViewComboBoxColumn Reject;
        private System.Windows.Forms.Button btPrepareGetCoupon;
        private System.Windows.Forms.Button btOpenCoupons;
        private System.Windows.Forms.Button btPrepAddCoupon;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btInit = new System.Windows.Forms.Button();
            this.btAbort = new System.Windows.Forms.Button();
            this.btGetConsumerData = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbAID = new System.Windows.Forms.TextBox();
            this.tbDevice = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbTextID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSoundProfil = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbTimeout = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btPrepAddCoupon = new System.Windows.Forms.Button();
            this.btOpenCoupons = new System.Windows.Forms.Button();
            this.btPrepareGetCoupon = new System.Windows.Forms.Button();
            this.btPrepareGet = new System.Windows.Forms.Button();
            this.btPrepareAbort = new System.Windows.Forms.Button();
            this.btSend = new System.Windows.Forms.Button();
            this.tbPrepare = new System.Windows.Forms.TextBox();
            this.btPrepareInit = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gbTrxResult = new System.Windows.Forms.GroupBox();
            this.lbResult = new System.Windows.Forms.Label();
            this.tbLoyalDataResult = new System.Windows.Forms.TextBox();
            this.gbContinueTrx = new System.Windows.Forms.GroupBox();
            this.btPhase2 = new System.Windows.Forms.Button();
            this.tbNewAmount = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tbLoyaltyData = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.gbStartTrx = new System.Windows.Forms.GroupBox();
            this.btLoyalty = new System.Windows.Forms.Button();
            this.btLoyaltyInit = new System.Windows.Forms.Button();
            this.btNoLoyalty = new System.Windows.Forms.Button();
            this.tbLoyaltyInfo = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbReqResp = new System.Windows.Forms.ListBox();
            this.dgwCoupons = new System.Windows.Forms.DataGridView();
            this.CouponId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Curr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Reject = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbTrxResult.SuspendLayout();
            this.gbContinueTrx.SuspendLayout();
            this.gbStartTrx.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgwCoupons)).BeginInit();
            this.SuspendLayout();
            // 
            // btInit
            // 
            this.btInit.Location = new System.Drawing.Point(213, 7);
            this.btInit.Name = "btInit";
            this.btInit.Size = new System.Drawing.Size(119, 23);
            this.btInit.TabIndex = 0;
            this.btInit.Text = "Initiate";
            this.btInit.UseVisualStyleBackColor = true;
            this.btInit.Click += new System.EventHandler(this.btInit_Click);
            // 
            // btAbort
            // 
            this.btAbort.Location = new System.Drawing.Point(213, 43);
            this.btAbort.Name = "btAbort";
            this.btAbort.Size = new System.Drawing.Size(119, 23);
            this.btAbort.TabIndex = 26;
            this.btAbort.Text = "Abort";
            this.btAbort.UseVisualStyleBackColor = true;
            this.btAbort.Click += new System.EventHandler(this.btAbort_Click);
            // 
            // btGetConsumerData
            // 
            this.btGetConsumerData.Location = new System.Drawing.Point(213, 80);
            this.btGetConsumerData.Name = "btGetConsumerData";
            this.btGetConsumerData.Size = new System.Drawing.Size(119, 23);
            this.btGetConsumerData.TabIndex = 27;
            this.btGetConsumerData.Text = "getConsumerData";
            this.btGetConsumerData.UseVisualStyleBackColor = true;
            this.btGetConsumerData.Click += new System.EventHandler(this.btGetConsumerData_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 28;
            this.label3.Text = "AID:";
            // 
            // tbAID
            // 
            this.tbAID.Location = new System.Drawing.Point(86, 7);
            this.tbAID.Name = "tbAID";
            this.tbAID.Size = new System.Drawing.Size(100, 20);
            this.tbAID.TabIndex = 29;
            this.tbAID.Text = "A000000157449A";
            // 
            // tbDevice
            // 
            this.tbDevice.Location = new System.Drawing.Point(86, 28);
            this.tbDevice.Name = "tbDevice";
            this.tbDevice.Size = new System.Drawing.Size(100, 20);
            this.tbDevice.TabIndex = 31;
            this.tbDevice.Text = "0100";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Device:";
            // 
            // tbTextID
            // 
            this.tbTextID.Location = new System.Drawing.Point(86, 50);
            this.tbTextID.Name = "tbTextID";
            this.tbTextID.Size = new System.Drawing.Size(100, 20);
            this.tbTextID.TabIndex = 33;
            this.tbTextID.Text = "PayMobile0001";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 53);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 32;
            this.label5.Text = "TextID:";
            // 
            // tbSoundProfil
            // 
            this.tbSoundProfil.Location = new System.Drawing.Point(86, 72);
            this.tbSoundProfil.Name = "tbSoundProfil";
            this.tbSoundProfil.Size = new System.Drawing.Size(100, 20);
            this.tbSoundProfil.TabIndex = 35;
            this.tbSoundProfil.Text = "01";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(63, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Soundprofil:";
            // 
            // tbTimeout
            // 
            this.tbTimeout.Location = new System.Drawing.Point(86, 94);
            this.tbTimeout.Name = "tbTimeout";
            this.tbTimeout.Size = new System.Drawing.Size(100, 20);
            this.tbTimeout.TabIndex = 37;
            this.tbTimeout.Text = "900";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 97);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 13);
            this.label7.TabIndex = 36;
            this.label7.Text = "TimeOut:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btPrepAddCoupon);
            this.groupBox1.Controls.Add(this.btOpenCoupons);
            this.groupBox1.Controls.Add(this.btPrepareGetCoupon);
            this.groupBox1.Controls.Add(this.btPrepareGet);
            this.groupBox1.Controls.Add(this.btPrepareAbort);
            this.groupBox1.Controls.Add(this.btSend);
            this.groupBox1.Controls.Add(this.tbPrepare);
            this.groupBox1.Controls.Add(this.btPrepareInit);
            this.groupBox1.Location = new System.Drawing.Point(12, 552);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(671, 136);
            this.groupBox1.TabIndex = 39;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "editable commands";
            // 
            // btPrepAddCoupon
            // 
            this.btPrepAddCoupon.Location = new System.Drawing.Point(554, 19);
            this.btPrepAddCoupon.Name = "btPrepAddCoupon";
            this.btPrepAddCoupon.Size = new System.Drawing.Size(103, 23);
            this.btPrepAddCoupon.TabIndex = 12;
            this.btPrepAddCoupon.Text = "prep AddCoupon";
            this.btPrepAddCoupon.UseVisualStyleBackColor = true;
            this.btPrepAddCoupon.Click += new System.EventHandler(this.btPrepAddCoupon_Click);
            // 
            // btOpenCoupons
            // 
            this.btOpenCoupons.Location = new System.Drawing.Point(437, 19);
            this.btOpenCoupons.Name = "btOpenCoupons";
            this.btOpenCoupons.Size = new System.Drawing.Size(110, 23);
            this.btOpenCoupons.TabIndex = 11;
            this.btOpenCoupons.Text = "prep OpenCoupons";
            this.btOpenCoupons.UseVisualStyleBackColor = true;
            this.btOpenCoupons.Click += new System.EventHandler(this.btOpenCoupons_Click);
            // 
            // btPrepareGetCoupon
            // 
            this.btPrepareGetCoupon.Location = new System.Drawing.Point(324, 19);
            this.btPrepareGetCoupon.Name = "btPrepareGetCoupon";
            this.btPrepareGetCoupon.Size = new System.Drawing.Size(109, 23);
            this.btPrepareGetCoupon.TabIndex = 10;
            this.btPrepareGetCoupon.Text = "prepare getCoupon";
            this.btPrepareGetCoupon.UseVisualStyleBackColor = true;
            this.btPrepareGetCoupon.Click += new System.EventHandler(this.btPrepareGetCoupon_Click);
            // 
            // btPrepareGet
            // 
            this.btPrepareGet.Location = new System.Drawing.Point(196, 18);
            this.btPrepareGet.Name = "btPrepareGet";
            this.btPrepareGet.Size = new System.Drawing.Size(126, 23);
            this.btPrepareGet.TabIndex = 9;
            this.btPrepareGet.Text = "prepare getCData";
            this.btPrepareGet.UseVisualStyleBackColor = true;
            this.btPrepareGet.Click += new System.EventHandler(this.btPrepareGet_Click);
            // 
            // btPrepareAbort
            // 
            this.btPrepareAbort.Location = new System.Drawing.Point(95, 18);
            this.btPrepareAbort.Name = "btPrepareAbort";
            this.btPrepareAbort.Size = new System.Drawing.Size(97, 23);
            this.btPrepareAbort.TabIndex = 8;
            this.btPrepareAbort.Text = "prepare Abort";
            this.btPrepareAbort.UseVisualStyleBackColor = true;
            this.btPrepareAbort.Click += new System.EventHandler(this.btPrepareAbort_Click);
            // 
            // btSend
            // 
            this.btSend.Location = new System.Drawing.Point(14, 104);
            this.btSend.Name = "btSend";
            this.btSend.Size = new System.Drawing.Size(115, 23);
            this.btSend.TabIndex = 7;
            this.btSend.Text = "Send Request";
            this.btSend.UseVisualStyleBackColor = true;
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // tbPrepare
            // 
            this.tbPrepare.Location = new System.Drawing.Point(10, 58);
            this.tbPrepare.Multiline = true;
            this.tbPrepare.Name = "tbPrepare";
            this.tbPrepare.Size = new System.Drawing.Size(649, 40);
            this.tbPrepare.TabIndex = 6;
            // 
            // btPrepareInit
            // 
            this.btPrepareInit.Location = new System.Drawing.Point(10, 18);
            this.btPrepareInit.Name = "btPrepareInit";
            this.btPrepareInit.Size = new System.Drawing.Size(84, 23);
            this.btPrepareInit.TabIndex = 5;
            this.btPrepareInit.Text = "prepare Init";
            this.btPrepareInit.UseVisualStyleBackColor = true;
            this.btPrepareInit.Click += new System.EventHandler(this.btPrepareInit_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gbTrxResult);
            this.groupBox2.Controls.Add(this.gbContinueTrx);
            this.groupBox2.Controls.Add(this.gbStartTrx);
            this.groupBox2.Controls.Add(this.tbLoyaltyInfo);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Location = new System.Drawing.Point(551, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(132, 407);
            this.groupBox2.TabIndex = 40;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Loyalty";
            // 
            // gbTrxResult
            // 
            this.gbTrxResult.Controls.Add(this.lbResult);
            this.gbTrxResult.Controls.Add(this.tbLoyalDataResult);
            this.gbTrxResult.Location = new System.Drawing.Point(6, 337);
            this.gbTrxResult.Name = "gbTrxResult";
            this.gbTrxResult.Size = new System.Drawing.Size(120, 63);
            this.gbTrxResult.TabIndex = 5;
            this.gbTrxResult.TabStop = false;
            this.gbTrxResult.Text = "Trx Result";
            this.gbTrxResult.Visible = false;
            // 
            // lbResult
            // 
            this.lbResult.BackColor = System.Drawing.SystemColors.Info;
            this.lbResult.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbResult.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lbResult.Location = new System.Drawing.Point(6, 14);
            this.lbResult.Name = "lbResult";
            this.lbResult.Size = new System.Drawing.Size(108, 20);
            this.lbResult.TabIndex = 24;
            this.lbResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbLoyalDataResult
            // 
            this.tbLoyalDataResult.Location = new System.Drawing.Point(5, 37);
            this.tbLoyalDataResult.Name = "tbLoyalDataResult";
            this.tbLoyalDataResult.Size = new System.Drawing.Size(110, 20);
            this.tbLoyalDataResult.TabIndex = 4;
            // 
            // gbContinueTrx
            // 
            this.gbContinueTrx.Controls.Add(this.btPhase2);
            this.gbContinueTrx.Controls.Add(this.tbNewAmount);
            this.gbContinueTrx.Controls.Add(this.label10);
            this.gbContinueTrx.Controls.Add(this.tbLoyaltyData);
            this.gbContinueTrx.Controls.Add(this.label9);
            this.gbContinueTrx.Location = new System.Drawing.Point(6, 154);
            this.gbContinueTrx.Name = "gbContinueTrx";
            this.gbContinueTrx.Size = new System.Drawing.Size(120, 177);
            this.gbContinueTrx.TabIndex = 4;
            this.gbContinueTrx.TabStop = false;
            this.gbContinueTrx.Text = "Continue Trx";
            this.gbContinueTrx.Visible = false;
            // 
            // btPhase2
            // 
            this.btPhase2.Location = new System.Drawing.Point(5, 143);
            this.btPhase2.Name = "btPhase2";
            this.btPhase2.Size = new System.Drawing.Size(109, 23);
            this.btPhase2.TabIndex = 5;
            this.btPhase2.Text = "Continue";
            this.btPhase2.UseVisualStyleBackColor = true;
            this.btPhase2.Click += new System.EventHandler(this.btPhase2_Click);
            // 
            // tbNewAmount
            // 
            this.tbNewAmount.Location = new System.Drawing.Point(4, 115);
            this.tbNewAmount.Name = "tbNewAmount";
            this.tbNewAmount.Size = new System.Drawing.Size(110, 20);
            this.tbNewAmount.TabIndex = 4;
            this.tbNewAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 99);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "new Amount";
            // 
            // tbLoyaltyData
            // 
            this.tbLoyaltyData.Location = new System.Drawing.Point(4, 32);
            this.tbLoyaltyData.Multiline = true;
            this.tbLoyaltyData.Name = "tbLoyaltyData";
            this.tbLoyaltyData.Size = new System.Drawing.Size(110, 39);
            this.tbLoyaltyData.TabIndex = 2;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Loyalty Data";
            // 
            // gbStartTrx
            // 
            this.gbStartTrx.Controls.Add(this.btLoyalty);
            this.gbStartTrx.Controls.Add(this.btLoyaltyInit);
            this.gbStartTrx.Controls.Add(this.btNoLoyalty);
            this.gbStartTrx.Location = new System.Drawing.Point(6, 57);
            this.gbStartTrx.Name = "gbStartTrx";
            this.gbStartTrx.Size = new System.Drawing.Size(120, 97);
            this.gbStartTrx.TabIndex = 3;
            this.gbStartTrx.TabStop = false;
            this.gbStartTrx.Text = "Start Trx";
            // 
            // btLoyalty
            // 
            this.btLoyalty.Location = new System.Drawing.Point(7, 69);
            this.btLoyalty.Name = "btLoyalty";
            this.btLoyalty.Size = new System.Drawing.Size(107, 23);
            this.btLoyalty.TabIndex = 3;
            this.btLoyalty.Text = "With Loyalty ";
            this.btLoyalty.UseVisualStyleBackColor = true;
            this.btLoyalty.Click += new System.EventHandler(this.btLoyalty_Click);
            // 
            // btLoyaltyInit
            // 
            this.btLoyaltyInit.Location = new System.Drawing.Point(7, 43);
            this.btLoyaltyInit.Name = "btLoyaltyInit";
            this.btLoyaltyInit.Size = new System.Drawing.Size(107, 23);
            this.btLoyaltyInit.TabIndex = 2;
            this.btLoyaltyInit.Text = "Loyalty Init";
            this.btLoyaltyInit.UseVisualStyleBackColor = true;
            this.btLoyaltyInit.Click += new System.EventHandler(this.btLoyaltyInit_Click);
            // 
            // btNoLoyalty
            // 
            this.btNoLoyalty.Location = new System.Drawing.Point(7, 17);
            this.btNoLoyalty.Name = "btNoLoyalty";
            this.btNoLoyalty.Size = new System.Drawing.Size(107, 23);
            this.btNoLoyalty.TabIndex = 2;
            this.btNoLoyalty.Text = "No Loyalty";
            this.btNoLoyalty.UseVisualStyleBackColor = true;
            this.btNoLoyalty.Click += new System.EventHandler(this.btNoLoyalty_Click);
            // 
            // tbLoyaltyInfo
            // 
            this.tbLoyaltyInfo.Location = new System.Drawing.Point(13, 33);
            this.tbLoyaltyInfo.Name = "tbLoyaltyInfo";
            this.tbLoyaltyInfo.Size = new System.Drawing.Size(110, 20);
            this.tbLoyaltyInfo.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(64, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Loyalty Info:";
            // 
            // lbReqResp
            // 
            this.lbReqResp.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbReqResp.FormattingEnabled = true;
            this.lbReqResp.HorizontalScrollbar = true;
            this.lbReqResp.ItemHeight = 14;
            this.lbReqResp.Location = new System.Drawing.Point(22, 130);
            this.lbReqResp.Name = "lbReqResp";
            this.lbReqResp.Size = new System.Drawing.Size(523, 200);
            this.lbReqResp.TabIndex = 41;
            // 
            // dgwCoupons
            // 
            this.dgwCoupons.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgwCoupons.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CouponId,
            this.Amount,
            this.Curr,
            this.Reject});
            this.dgwCoupons.Location = new System.Drawing.Point(22, 353);
            this.dgwCoupons.Name = "dgwCoupons";
            this.dgwCoupons.Size = new System.Drawing.Size(523, 185);
            this.dgwCoupons.TabIndex = 42;
            // 
            // CouponId
            // 
            this.CouponId.HeaderText = "CouponId";
            this.CouponId.Name = "CouponId";
            this.CouponId.ReadOnly = true;
            this.CouponId.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CouponId.Width = 150;
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            this.Amount.Width = 50;
            // 
            // Curr
            // 
            this.Curr.HeaderText = "Curr";
            this.Curr.Name = "Curr";
            this.Curr.Width = 30;
            // 
            // Reject
            // 
            this.Reject.HeaderText = "Reject";
            this.Reject.Items.AddRange(new object[] {
            "ALREADY_REDEEMED",
            "ARTICLE_DELISTED",
            "CAMPAIGN_EXPIRED",
            "CAMPAIGN_CANCELLED",
            "OTHER",
            "DELETE"});
            this.Reject.Name = "Reject";
            this.Reject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Reject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Reject.Width = 200;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 340);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Coupons:";
            // 
            // PaymitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 700);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgwCoupons);
            this.Controls.Add(this.lbReqResp);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbTimeout);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbSoundProfil);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbTextID);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbDevice);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbAID);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btGetConsumerData);
            this.Controls.Add(this.btAbort);
            this.Controls.Add(this.btInit);
            this.Name = "PaymitForm";
            this.Text = "SIX PayMobile";
            this.Load += new System.EventHandler(this.PaymitForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PaymitForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbTrxResult.ResumeLayout(false);
            this.gbTrxResult.PerformLayout();
            this.gbContinueTrx.ResumeLayout(false);
            this.gbContinueTrx.PerformLayout();
            this.gbStartTrx.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgwCoupons)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
