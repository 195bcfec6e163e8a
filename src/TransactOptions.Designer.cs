namespace JalriRel
{
    partial class TransactOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbSuppressPrint = new System.Windows.Forms.CheckBox();
            this.cbActivateTIP = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.gbECRSeqCnt = new System.Windows.Forms.GroupBox();
            this.tbECRSeqCnt = new System.Windows.Forms.TextBox();
            this.rbUnused = new System.Windows.Forms.RadioButton();
            this.rbNotIncr = new System.Windows.Forms.RadioButton();
            this.rbIncr = new System.Windows.Forms.RadioButton();
            this.tbRefNo = new System.Windows.Forms.TextBox();
            this.tbAuthCode = new System.Windows.Forms.TextBox();
            this.tbAddMerchantData = new System.Windows.Forms.TextBox();
            this.tbAccountIndex = new System.Windows.Forms.TextBox();
            this.tbAmountOther = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbCVC = new System.Windows.Forms.TextBox();
            this.tbExp = new System.Windows.Forms.TextBox();
            this.tbCardData = new System.Windows.Forms.TextBox();
            this.cbManual = new System.Windows.Forms.CheckBox();
            this.cbCardRemoveIndicator = new System.Windows.Forms.CheckBox();
            this.cbPartialApproval = new System.Windows.Forms.CheckBox();
            this.cbDevPanKeyEntry = new System.Windows.Forms.CheckBox();
            this.cbInstalment = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btSetSixRefSP = new System.Windows.Forms.Button();
            this.btSetSixRefEp2 = new System.Windows.Forms.Button();
            this.btSetRecurring = new System.Windows.Forms.Button();
            this.btSetAlias = new System.Windows.Forms.Button();
            this.btSetLastSixRef = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.gbECRSeqCnt.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbSuppressPrint
            // 
            this.cbSuppressPrint.AutoSize = true;
            this.cbSuppressPrint.Location = new System.Drawing.Point(13, 291);
            this.cbSuppressPrint.Name = "cbSuppressPrint";
            this.cbSuppressPrint.Size = new System.Drawing.Size(145, 17);
            this.cbSuppressPrint.TabIndex = 0;
            this.cbSuppressPrint.Text = "SuppressReceipt on EFT";
            this.cbSuppressPrint.UseVisualStyleBackColor = true;
            this.cbSuppressPrint.CheckedChanged += new System.EventHandler(this.cbSuppressPrint_CheckedChanged);
            // 
            // cbActivateTIP
            // 
            this.cbActivateTIP.AutoSize = true;
            this.cbActivateTIP.Location = new System.Drawing.Point(13, 276);
            this.cbActivateTIP.Name = "cbActivateTIP";
            this.cbActivateTIP.Size = new System.Drawing.Size(84, 17);
            this.cbActivateTIP.TabIndex = 1;
            this.cbActivateTIP.Text = "activate TIP";
            this.cbActivateTIP.UseVisualStyleBackColor = true;
            this.cbActivateTIP.CheckedChanged += new System.EventHandler(this.cbActivateTIP_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.gbECRSeqCnt);
            this.groupBox1.Controls.Add(this.tbRefNo);
            this.groupBox1.Controls.Add(this.tbAuthCode);
            this.groupBox1.Controls.Add(this.tbAddMerchantData);
            this.groupBox1.Controls.Add(this.tbAccountIndex);
            this.groupBox1.Controls.Add(this.tbAmountOther);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbCVC);
            this.groupBox1.Controls.Add(this.tbExp);
            this.groupBox1.Controls.Add(this.tbCardData);
            this.groupBox1.Controls.Add(this.cbManual);
            this.groupBox1.Controls.Add(this.cbActivateTIP);
            this.groupBox1.Controls.Add(this.cbCardRemoveIndicator);
            this.groupBox1.Controls.Add(this.cbPartialApproval);
            this.groupBox1.Controls.Add(this.cbDevPanKeyEntry);
            this.groupBox1.Controls.Add(this.cbInstalment);
            this.groupBox1.Controls.Add(this.cbSuppressPrint);
            this.groupBox1.Location = new System.Drawing.Point(12, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 374);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Input Options";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 13);
            this.label6.TabIndex = 19;
            this.label6.Text = "AuthCode:";
            // 
            // gbECRSeqCnt
            // 
            this.gbECRSeqCnt.Controls.Add(this.tbECRSeqCnt);
            this.gbECRSeqCnt.Controls.Add(this.rbUnused);
            this.gbECRSeqCnt.Controls.Add(this.rbNotIncr);
            this.gbECRSeqCnt.Controls.Add(this.rbIncr);
            this.gbECRSeqCnt.Location = new System.Drawing.Point(6, 132);
            this.gbECRSeqCnt.Name = "gbECRSeqCnt";
            this.gbECRSeqCnt.Size = new System.Drawing.Size(200, 62);
            this.gbECRSeqCnt.TabIndex = 18;
            this.gbECRSeqCnt.TabStop = false;
            this.gbECRSeqCnt.Text = "ECR Seq Counter";
            // 
            // tbECRSeqCnt
            // 
            this.tbECRSeqCnt.Location = new System.Drawing.Point(103, 16);
            this.tbECRSeqCnt.Name = "tbECRSeqCnt";
            this.tbECRSeqCnt.Size = new System.Drawing.Size(82, 20);
            this.tbECRSeqCnt.TabIndex = 18;
            this.tbECRSeqCnt.Text = "0";
            this.tbECRSeqCnt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbECRSeqCnt.TextChanged += new System.EventHandler(this.tbECRSeqCnt_TextChanged);
            // 
            // rbUnused
            // 
            this.rbUnused.AutoSize = true;
            this.rbUnused.Location = new System.Drawing.Point(10, 42);
            this.rbUnused.Name = "rbUnused";
            this.rbUnused.Size = new System.Drawing.Size(60, 17);
            this.rbUnused.TabIndex = 2;
            this.rbUnused.TabStop = true;
            this.rbUnused.Text = "unused";
            this.rbUnused.UseVisualStyleBackColor = true;
            this.rbUnused.CheckedChanged += new System.EventHandler(this.rbUnused_CheckedChanged);
            // 
            // rbNotIncr
            // 
            this.rbNotIncr.AutoSize = true;
            this.rbNotIncr.Location = new System.Drawing.Point(10, 28);
            this.rbNotIncr.Name = "rbNotIncr";
            this.rbNotIncr.Size = new System.Drawing.Size(75, 17);
            this.rbNotIncr.TabIndex = 1;
            this.rbNotIncr.TabStop = true;
            this.rbNotIncr.Text = "do not incr";
            this.rbNotIncr.UseVisualStyleBackColor = true;
            this.rbNotIncr.CheckedChanged += new System.EventHandler(this.rbNotIncr_CheckedChanged);
            // 
            // rbIncr
            // 
            this.rbIncr.AutoSize = true;
            this.rbIncr.Location = new System.Drawing.Point(10, 14);
            this.rbIncr.Name = "rbIncr";
            this.rbIncr.Size = new System.Drawing.Size(71, 17);
            this.rbIncr.TabIndex = 0;
            this.rbIncr.TabStop = true;
            this.rbIncr.Text = "increment";
            this.rbIncr.UseVisualStyleBackColor = true;
            this.rbIncr.CheckedChanged += new System.EventHandler(this.rbIncr_CheckedChanged);
            // 
            // tbRefNo
            // 
            this.tbRefNo.Location = new System.Drawing.Point(116, 17);
            this.tbRefNo.Name = "tbRefNo";
            this.tbRefNo.Size = new System.Drawing.Size(82, 20);
            this.tbRefNo.TabIndex = 17;
            this.tbRefNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAuthCode
            // 
            this.tbAuthCode.Location = new System.Drawing.Point(116, 106);
            this.tbAuthCode.Name = "tbAuthCode";
            this.tbAuthCode.Size = new System.Drawing.Size(82, 20);
            this.tbAuthCode.TabIndex = 17;
            this.tbAuthCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAddMerchantData
            // 
            this.tbAddMerchantData.Location = new System.Drawing.Point(116, 83);
            this.tbAddMerchantData.Name = "tbAddMerchantData";
            this.tbAddMerchantData.Size = new System.Drawing.Size(82, 20);
            this.tbAddMerchantData.TabIndex = 17;
            this.tbAddMerchantData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAccountIndex
            // 
            this.tbAccountIndex.Location = new System.Drawing.Point(116, 61);
            this.tbAccountIndex.Name = "tbAccountIndex";
            this.tbAccountIndex.Size = new System.Drawing.Size(82, 20);
            this.tbAccountIndex.TabIndex = 17;
            this.tbAccountIndex.Text = "-1";
            this.tbAccountIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbAmountOther
            // 
            this.tbAmountOther.Location = new System.Drawing.Point(116, 39);
            this.tbAmountOther.Name = "tbAmountOther";
            this.tbAmountOther.Size = new System.Drawing.Size(82, 20);
            this.tbAmountOther.TabIndex = 17;
            this.tbAmountOther.Text = "00";
            this.tbAmountOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 86);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "AddMerchantData:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(85, 259);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "CVC2:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Acount Index:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Ref. No.:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Amount Other:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(35, 239);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Expiration JJMM:";
            // 
            // tbCVC
            // 
            this.tbCVC.Location = new System.Drawing.Point(128, 256);
            this.tbCVC.Name = "tbCVC";
            this.tbCVC.Size = new System.Drawing.Size(86, 20);
            this.tbCVC.TabIndex = 3;
            // 
            // tbExp
            // 
            this.tbExp.Location = new System.Drawing.Point(128, 236);
            this.tbExp.Name = "tbExp";
            this.tbExp.Size = new System.Drawing.Size(86, 20);
            this.tbExp.TabIndex = 3;
            // 
            // tbCardData
            // 
            this.tbCardData.Location = new System.Drawing.Point(31, 216);
            this.tbCardData.Name = "tbCardData";
            this.tbCardData.Size = new System.Drawing.Size(183, 20);
            this.tbCardData.TabIndex = 3;
            // 
            // cbManual
            // 
            this.cbManual.AutoSize = true;
            this.cbManual.Location = new System.Drawing.Point(14, 198);
            this.cbManual.Name = "cbManual";
            this.cbManual.Size = new System.Drawing.Size(132, 17);
            this.cbManual.TabIndex = 2;
            this.cbManual.Text = "use Manual Card Data";
            this.cbManual.UseVisualStyleBackColor = true;
            // 
            // cbCardRemoveIndicator
            // 
            this.cbCardRemoveIndicator.AutoSize = true;
            this.cbCardRemoveIndicator.Location = new System.Drawing.Point(13, 353);
            this.cbCardRemoveIndicator.Name = "cbCardRemoveIndicator";
            this.cbCardRemoveIndicator.Size = new System.Drawing.Size(129, 17);
            this.cbCardRemoveIndicator.TabIndex = 0;
            this.cbCardRemoveIndicator.Text = "CardRemoveIndicator";
            this.cbCardRemoveIndicator.UseVisualStyleBackColor = true;
            this.cbCardRemoveIndicator.CheckedChanged += new System.EventHandler(this.cbCardRemoveIndicator_CheckedChanged);
            // 
            // cbPartialApproval
            // 
            this.cbPartialApproval.AutoSize = true;
            this.cbPartialApproval.Location = new System.Drawing.Point(13, 338);
            this.cbPartialApproval.Name = "cbPartialApproval";
            this.cbPartialApproval.Size = new System.Drawing.Size(100, 17);
            this.cbPartialApproval.TabIndex = 0;
            this.cbPartialApproval.Text = "Partial Approval";
            this.cbPartialApproval.UseVisualStyleBackColor = true;
            this.cbPartialApproval.CheckedChanged += new System.EventHandler(this.cbPartialApproval_CheckedChanged);
            // 
            // cbDevPanKeyEntry
            // 
            this.cbDevPanKeyEntry.AutoSize = true;
            this.cbDevPanKeyEntry.Location = new System.Drawing.Point(13, 323);
            this.cbDevPanKeyEntry.Name = "cbDevPanKeyEntry";
            this.cbDevPanKeyEntry.Size = new System.Drawing.Size(107, 17);
            this.cbDevPanKeyEntry.TabIndex = 0;
            this.cbDevPanKeyEntry.Text = "DevPanKeyEntry";
            this.cbDevPanKeyEntry.UseVisualStyleBackColor = true;
            this.cbDevPanKeyEntry.CheckedChanged += new System.EventHandler(this.cbDevPanKeyEntry_CheckedChanged);
            // 
            // cbInstalment
            // 
            this.cbInstalment.AutoSize = true;
            this.cbInstalment.Location = new System.Drawing.Point(13, 308);
            this.cbInstalment.Name = "cbInstalment";
            this.cbInstalment.Size = new System.Drawing.Size(74, 17);
            this.cbInstalment.TabIndex = 0;
            this.cbInstalment.Text = "Instalment";
            this.cbInstalment.UseVisualStyleBackColor = true;
            this.cbInstalment.CheckedChanged += new System.EventHandler(this.cbInstalment_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btSetLastSixRef);
            this.groupBox2.Controls.Add(this.btSetSixRefSP);
            this.groupBox2.Controls.Add(this.btSetSixRefEp2);
            this.groupBox2.Controls.Add(this.btSetRecurring);
            this.groupBox2.Controls.Add(this.btSetAlias);
            this.groupBox2.Location = new System.Drawing.Point(15, 384);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(221, 125);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "OmniChannel";
            // 
            // btSetSixRefSP
            // 
            this.btSetSixRefSP.Location = new System.Drawing.Point(93, 47);
            this.btSetSixRefSP.Name = "btSetSixRefSP";
            this.btSetSixRefSP.Size = new System.Drawing.Size(95, 23);
            this.btSetSixRefSP.TabIndex = 3;
            this.btSetSixRefSP.Text = "set Six Ref SP";
            this.btSetSixRefSP.UseVisualStyleBackColor = true;
            this.btSetSixRefSP.Click += new System.EventHandler(this.btSetSixRefSP_Click);
            // 
            // btSetSixRefEp2
            // 
            this.btSetSixRefEp2.Location = new System.Drawing.Point(92, 19);
            this.btSetSixRefEp2.Name = "btSetSixRefEp2";
            this.btSetSixRefEp2.Size = new System.Drawing.Size(96, 23);
            this.btSetSixRefEp2.TabIndex = 2;
            this.btSetSixRefEp2.Text = "set Six Ref ep2";
            this.btSetSixRefEp2.UseVisualStyleBackColor = true;
            this.btSetSixRefEp2.Click += new System.EventHandler(this.btSetSixRefEp2_Click);
            // 
            // btSetRecurring
            // 
            this.btSetRecurring.Location = new System.Drawing.Point(11, 47);
            this.btSetRecurring.Name = "btSetRecurring";
            this.btSetRecurring.Size = new System.Drawing.Size(75, 23);
            this.btSetRecurring.TabIndex = 1;
            this.btSetRecurring.Text = "set Recur";
            this.btSetRecurring.UseVisualStyleBackColor = true;
            this.btSetRecurring.Click += new System.EventHandler(this.btSetRecurring_Click);
            // 
            // btSetAlias
            // 
            this.btSetAlias.Location = new System.Drawing.Point(11, 18);
            this.btSetAlias.Name = "btSetAlias";
            this.btSetAlias.Size = new System.Drawing.Size(75, 23);
            this.btSetAlias.TabIndex = 0;
            this.btSetAlias.Text = "set Alias";
            this.btSetAlias.UseVisualStyleBackColor = true;
            this.btSetAlias.Click += new System.EventHandler(this.btSetAlias_Click);
            // 
            // btSetLastSixRef
            // 
            this.btSetLastSixRef.Location = new System.Drawing.Point(93, 76);
            this.btSetLastSixRef.Name = "btSetLastSixRef";
            this.btSetLastSixRef.Size = new System.Drawing.Size(95, 23);
            this.btSetLastSixRef.TabIndex = 3;
            this.btSetLastSixRef.Text = "set last Six Ref SP";
            this.btSetLastSixRef.UseVisualStyleBackColor = true;
            this.btSetLastSixRef.Click += new System.EventHandler(this.btSetLastSixRef_Click);
            // 
            // TransactOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 521);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "TransactOptions";
            this.Text = "Transaction Options";
            this.Load += new System.EventHandler(this.TransactOptions_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TransactOptions_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbECRSeqCnt.ResumeLayout(false);
            this.gbECRSeqCnt.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox cbSuppressPrint;
        private System.Windows.Forms.CheckBox cbActivateTIP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbCVC;
        private System.Windows.Forms.TextBox tbExp;
        private System.Windows.Forms.TextBox tbCardData;
        private System.Windows.Forms.CheckBox cbManual;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbAmountOther;
        private System.Windows.Forms.TextBox tbRefNo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox cbInstalment;
        private System.Windows.Forms.TextBox tbAccountIndex;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbDevPanKeyEntry;
        private System.Windows.Forms.CheckBox cbPartialApproval;
        private System.Windows.Forms.CheckBox cbCardRemoveIndicator;
        private System.Windows.Forms.TextBox tbAddMerchantData;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbECRSeqCnt;
        private System.Windows.Forms.TextBox tbECRSeqCnt;
        private System.Windows.Forms.RadioButton rbUnused;
        private System.Windows.Forms.RadioButton rbNotIncr;
        private System.Windows.Forms.RadioButton rbIncr;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbAuthCode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btSetAlias;
        private System.Windows.Forms.Button btSetRecurring;
        private System.Windows.Forms.Button btSetSixRefSP;
        private System.Windows.Forms.Button btSetSixRefEp2;
        private System.Windows.Forms.Button btSetLastSixRef;
    }
}
