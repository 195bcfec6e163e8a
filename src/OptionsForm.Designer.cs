namespace JalriRel {
    partial class OptionsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbDriverAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbPrinterWidth = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbPrintFormat = new System.Windows.Forms.ComboBox();
            this.cbSuppressHeader = new System.Windows.Forms.CheckBox();
            this.cbSuppressSig = new System.Windows.Forms.CheckBox();
            this.cbSuppressECRInfo = new System.Windows.Forms.CheckBox();
            this.cbSuppressEFTInfo = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbNAutoMode = new System.Windows.Forms.TextBox();
            this.gbAutoMode = new System.Windows.Forms.GroupBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.tbDT1 = new System.Windows.Forms.TextBox();
            this.tbDT2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbTrxTimeout = new System.Windows.Forms.TextBox();
            this.cbCommitRequired = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.gbAutoMode.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "MPDServerAddress:";
            // 
            // tbDriverAddress
            // 
            this.tbDriverAddress.Location = new System.Drawing.Point(110, 6);
            this.tbDriverAddress.Name = "tbDriverAddress";
            this.tbDriverAddress.Size = new System.Drawing.Size(158, 20);
            this.tbDriverAddress.TabIndex = 1;
            this.tbDriverAddress.Text = "127.0.0.1";
            this.tbDriverAddress.TextChanged += new System.EventHandler(this.tbDriverAddress_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Width:";
            // 
            // tbPrinterWidth
            // 
            this.tbPrinterWidth.Location = new System.Drawing.Point(51, 18);
            this.tbPrinterWidth.Name = "tbPrinterWidth";
            this.tbPrinterWidth.Size = new System.Drawing.Size(30, 20);
            this.tbPrinterWidth.TabIndex = 1;
            this.tbPrinterWidth.Text = "40";
            this.tbPrinterWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbPrinterWidth.TextChanged += new System.EventHandler(this.tbPrinterWidth_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Format:";
            // 
            // cbPrintFormat
            // 
            this.cbPrintFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPrintFormat.FormattingEnabled = true;
            this.cbPrintFormat.Items.AddRange(new object[] {
            "Normal",
            "Compact",
            "Super Compact",
            "Ultra Compact"});
            this.cbPrintFormat.Location = new System.Drawing.Point(131, 18);
            this.cbPrintFormat.Name = "cbPrintFormat";
            this.cbPrintFormat.Size = new System.Drawing.Size(121, 21);
            this.cbPrintFormat.TabIndex = 3;
            this.cbPrintFormat.SelectedIndexChanged += new System.EventHandler(this.cbPrintFormat_SelectedIndexChanged);
            // 
            // cbSuppressHeader
            // 
            this.cbSuppressHeader.AutoSize = true;
            this.cbSuppressHeader.Location = new System.Drawing.Point(7, 54);
            this.cbSuppressHeader.Name = "cbSuppressHeader";
            this.cbSuppressHeader.Size = new System.Drawing.Size(108, 17);
            this.cbSuppressHeader.TabIndex = 4;
            this.cbSuppressHeader.Text = "Suppress Header";
            this.cbSuppressHeader.UseVisualStyleBackColor = true;
            this.cbSuppressHeader.CheckedChanged += new System.EventHandler(this.cbSuppressHeader_CheckedChanged);
            // 
            // cbSuppressSig
            // 
            this.cbSuppressSig.AutoSize = true;
            this.cbSuppressSig.Location = new System.Drawing.Point(7, 72);
            this.cbSuppressSig.Name = "cbSuppressSig";
            this.cbSuppressSig.Size = new System.Drawing.Size(118, 17);
            this.cbSuppressSig.TabIndex = 5;
            this.cbSuppressSig.Text = "Suppress Signature";
            this.cbSuppressSig.UseVisualStyleBackColor = true;
            this.cbSuppressSig.CheckedChanged += new System.EventHandler(this.cbSuppressSig_CheckedChanged);
            // 
            // cbSuppressECRInfo
            // 
            this.cbSuppressECRInfo.AutoSize = true;
            this.cbSuppressECRInfo.Location = new System.Drawing.Point(131, 54);
            this.cbSuppressECRInfo.Name = "cbSuppressECRInfo";
            this.cbSuppressECRInfo.Size = new System.Drawing.Size(116, 17);
            this.cbSuppressECRInfo.TabIndex = 6;
            this.cbSuppressECRInfo.Text = "Suppress ECR Info";
            this.cbSuppressECRInfo.UseVisualStyleBackColor = true;
            this.cbSuppressECRInfo.CheckedChanged += new System.EventHandler(this.cbSuppressECRInfo_CheckedChanged);
            // 
            // cbSuppressEFTInfo
            // 
            this.cbSuppressEFTInfo.AutoSize = true;
            this.cbSuppressEFTInfo.Location = new System.Drawing.Point(131, 72);
            this.cbSuppressEFTInfo.Name = "cbSuppressEFTInfo";
            this.cbSuppressEFTInfo.Size = new System.Drawing.Size(114, 17);
            this.cbSuppressEFTInfo.TabIndex = 6;
            this.cbSuppressEFTInfo.Text = "Suppress EFT Info";
            this.cbSuppressEFTInfo.UseVisualStyleBackColor = true;
            this.cbSuppressEFTInfo.CheckedChanged += new System.EventHandler(this.cbSuppressEFTInfo_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbSuppressEFTInfo);
            this.groupBox1.Controls.Add(this.cbSuppressECRInfo);
            this.groupBox1.Controls.Add(this.cbSuppressSig);
            this.groupBox1.Controls.Add(this.cbSuppressHeader);
            this.groupBox1.Controls.Add(this.cbPrintFormat);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tbPrinterWidth);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(7, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(261, 100);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Receipt Options";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(12, 17);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(75, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Tag = "1";
            this.checkBox1.Text = "DEFAULT";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(12, 159);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(79, 17);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Tag = "512";
            this.checkBox2.Text = "AUTOMAT";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox11
            // 
            this.checkBox11.AutoSize = true;
            this.checkBox11.Location = new System.Drawing.Point(12, 173);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(101, 17);
            this.checkBox11.TabIndex = 0;
            this.checkBox11.Tag = "1024";
            this.checkBox11.Text = "AcceptCardFirst";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox12
            // 
            this.checkBox12.AutoSize = true;
            this.checkBox12.Location = new System.Drawing.Point(12, 187);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(85, 17);
            this.checkBox12.TabIndex = 0;
            this.checkBox12.Tag = "2048";
            this.checkBox12.Text = "ReadBrands";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox13
            // 
            this.checkBox13.AutoSize = true;
            this.checkBox13.Location = new System.Drawing.Point(12, 201);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(109, 17);
            this.checkBox13.TabIndex = 0;
            this.checkBox13.Tag = "4096";
            this.checkBox13.Text = "ReadBrandsInTrx";
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox14
            // 
            this.checkBox14.AutoSize = true;
            this.checkBox14.Location = new System.Drawing.Point(12, 215);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(105, 17);
            this.checkBox14.TabIndex = 0;
            this.checkBox14.Tag = "8192";
            this.checkBox14.Text = "AllowStopOnTrm";
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(32, 33);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(131, 17);
            this.checkBox3.TabIndex = 1;
            this.checkBox3.Tag = "2";
            this.checkBox3.Text = "TEST_CONNECTION";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(32, 48);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(137, 17);
            this.checkBox4.TabIndex = 2;
            this.checkBox4.Tag = "4";
            this.checkBox4.Text = "TEST_CARD_IN_IDLE";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(32, 63);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(167, 17);
            this.checkBox5.TabIndex = 3;
            this.checkBox5.Tag = "8";
            this.checkBox5.Text = "TEST_CARD_BEFORE_TRX";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(32, 77);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(173, 17);
            this.checkBox6.TabIndex = 3;
            this.checkBox6.Tag = "128";
            this.checkBox6.Text = "ASSUME_DEVICE_PRESENT";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(32, 91);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(114, 17);
            this.checkBox7.TabIndex = 3;
            this.checkBox7.Tag = "256";
            this.checkBox7.Text = "AUTO_ACTIVATE";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(12, 108);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(175, 17);
            this.checkBox8.TabIndex = 3;
            this.checkBox8.Tag = "16";
            this.checkBox8.Text = "FORCE_CARD_BEFORE_TRX";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(12, 122);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(180, 17);
            this.checkBox9.TabIndex = 3;
            this.checkBox9.Tag = "32";
            this.checkBox9.Text = "VEZP_NO_COUNTER_PICKUP";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(12, 136);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(159, 17);
            this.checkBox10.TabIndex = 3;
            this.checkBox10.Tag = "64";
            this.checkBox10.Text = "BALANCE_FROM_DRIVER";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 289);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Numeric Auto Mode Setting:";
            // 
            // tbNAutoMode
            // 
            this.tbNAutoMode.Location = new System.Drawing.Point(161, 286);
            this.tbNAutoMode.Name = "tbNAutoMode";
            this.tbNAutoMode.Size = new System.Drawing.Size(66, 20);
            this.tbNAutoMode.TabIndex = 5;
            this.tbNAutoMode.Text = "1";
            this.tbNAutoMode.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbNAutoMode.TextChanged += new System.EventHandler(this.tbNAutoMode_TextChanged);
            // 
            // gbAutoMode
            // 
            this.gbAutoMode.Controls.Add(this.tbNAutoMode);
            this.gbAutoMode.Controls.Add(this.label4);
            this.gbAutoMode.Controls.Add(this.checkBox10);
            this.gbAutoMode.Controls.Add(this.checkBox9);
            this.gbAutoMode.Controls.Add(this.checkBox8);
            this.gbAutoMode.Controls.Add(this.checkBox7);
            this.gbAutoMode.Controls.Add(this.checkBox6);
            this.gbAutoMode.Controls.Add(this.checkBox5);
            this.gbAutoMode.Controls.Add(this.checkBox4);
            this.gbAutoMode.Controls.Add(this.checkBox3);
            this.gbAutoMode.Controls.Add(this.checkBox17);
            this.gbAutoMode.Controls.Add(this.checkBox16);
            this.gbAutoMode.Controls.Add(this.checkBox15);
            this.gbAutoMode.Controls.Add(this.checkBox14);
            this.gbAutoMode.Controls.Add(this.checkBox13);
            this.gbAutoMode.Controls.Add(this.checkBox12);
            this.gbAutoMode.Controls.Add(this.checkBox11);
            this.gbAutoMode.Controls.Add(this.checkBox2);
            this.gbAutoMode.Controls.Add(this.checkBox1);
            this.gbAutoMode.Location = new System.Drawing.Point(7, 139);
            this.gbAutoMode.Name = "gbAutoMode";
            this.gbAutoMode.Size = new System.Drawing.Size(261, 313);
            this.gbAutoMode.TabIndex = 3;
            this.gbAutoMode.TabStop = false;
            this.gbAutoMode.Text = "Auto Mode";
            // 
            // checkBox16
            // 
            this.checkBox16.AutoSize = true;
            this.checkBox16.Location = new System.Drawing.Point(12, 243);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(88, 17);
            this.checkBox16.TabIndex = 0;
            this.checkBox16.Tag = "32768";
            this.checkBox16.Text = "NoAutoLogin";
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // checkBox15
            // 
            this.checkBox15.AutoSize = true;
            this.checkBox15.Location = new System.Drawing.Point(12, 229);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(142, 17);
            this.checkBox15.TabIndex = 0;
            this.checkBox15.Tag = "16384";
            this.checkBox15.Text = "AutomatWithContactless";
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // tbDT1
            // 
            this.tbDT1.Location = new System.Drawing.Point(87, 16);
            this.tbDT1.Name = "tbDT1";
            this.tbDT1.Size = new System.Drawing.Size(28, 20);
            this.tbDT1.TabIndex = 1;
            this.tbDT1.Text = "00";
            this.tbDT1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDT1.TextChanged += new System.EventHandler(this.tbDT1_TextChanged);
            // 
            // tbDT2
            // 
            this.tbDT2.Location = new System.Drawing.Point(211, 16);
            this.tbDT2.Name = "tbDT2";
            this.tbDT2.Size = new System.Drawing.Size(28, 20);
            this.tbDT2.TabIndex = 1;
            this.tbDT2.Text = "00";
            this.tbDT2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbDT2.TextChanged += new System.EventHandler(this.tbDT2_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "DisplayText1:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(134, 19);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "DisplayText2:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.tbDT2);
            this.groupBox2.Controls.Add(this.tbDT1);
            this.groupBox2.Location = new System.Drawing.Point(7, 458);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 39);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Display Text";
            // 
            // cbLanguage
            // 
            this.cbLanguage.FormattingEnabled = true;
            this.cbLanguage.Items.AddRange(new object[] {
            "de",
            "fr",
            "it",
            "en"});
            this.cbLanguage.Location = new System.Drawing.Point(87, 505);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(66, 21);
            this.cbLanguage.TabIndex = 5;
            this.cbLanguage.TextChanged += new System.EventHandler(this.cbLanguage_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 508);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 6;
            this.label7.Text = "Language";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(11, 535);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "Trx Timeout:";
            // 
            // tbTrxTimeout
            // 
            this.tbTrxTimeout.Location = new System.Drawing.Point(87, 537);
            this.tbTrxTimeout.Name = "tbTrxTimeout";
            this.tbTrxTimeout.Size = new System.Drawing.Size(66, 20);
            this.tbTrxTimeout.TabIndex = 5;
            this.tbTrxTimeout.Text = "60";
            this.tbTrxTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbTrxTimeout.TextChanged += new System.EventHandler(this.tbTrxTimeout_TextChanged);
            // 
            // cbCommitRequired
            // 
            this.cbCommitRequired.AutoSize = true;
            this.cbCommitRequired.Checked = true;
            this.cbCommitRequired.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCommitRequired.Location = new System.Drawing.Point(165, 509);
            this.cbCommitRequired.Name = "cbCommitRequired";
            this.cbCommitRequired.Size = new System.Drawing.Size(103, 17);
            this.cbCommitRequired.TabIndex = 7;
            this.cbCommitRequired.Text = "CommitRequired";
            this.cbCommitRequired.UseVisualStyleBackColor = true;
            this.cbCommitRequired.CheckedChanged += new System.EventHandler(this.cbCommitRequired_CheckedChanged);
            // 
            // checkBox17
            // 
            this.checkBox17.AutoSize = true;
            this.checkBox17.Location = new System.Drawing.Point(12, 258);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(156, 17);
            this.checkBox17.TabIndex = 0;
            this.checkBox17.Tag = "65536";
            this.checkBox17.Text = "PetrolInitNoTimeoutPreauth";
            this.checkBox17.UseVisualStyleBackColor = true;
            this.checkBox17.CheckedChanged += new System.EventHandler(this.automode_CheckedChanged);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 559);
            this.Controls.Add(this.cbCommitRequired);
            this.Controls.Add(this.tbTrxTimeout);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbLanguage);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbAutoMode);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbDriverAddress);
            this.Controls.Add(this.label1);
            this.Name = "OptionsForm";
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OptionsForm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbAutoMode.ResumeLayout(false);
            this.gbAutoMode.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbDriverAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPrinterWidth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbPrintFormat;
        private System.Windows.Forms.CheckBox cbSuppressHeader;
        private System.Windows.Forms.CheckBox cbSuppressSig;
        private System.Windows.Forms.CheckBox cbSuppressECRInfo;
        private System.Windows.Forms.CheckBox cbSuppressEFTInfo;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbNAutoMode;
        private System.Windows.Forms.GroupBox gbAutoMode;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.TextBox tbDT1;
        private System.Windows.Forms.TextBox tbDT2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox cbLanguage;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbTrxTimeout;
        private System.Windows.Forms.CheckBox cbCommitRequired;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox17;
    }
}
