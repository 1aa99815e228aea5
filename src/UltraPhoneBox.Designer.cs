namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    partial class UltraPhoneBox
    {        
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        
        
        private System.ComponentModel.Container components = null;
        
        
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.ultraGroupPhone = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlPhoneBox2 = new System.Windows.Forms.Panel();
            this.lblServiceProvider = new Infragistics.Win.Misc.UltraLabel();
            this.lblExtension = new Infragistics.Win.Misc.UltraLabel();
            this.lblIsDefault = new Infragistics.Win.Misc.UltraLabel();
            this.chkDefault = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cboProvider = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtExtension = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.pnlPhoneBox1 = new System.Windows.Forms.Panel();
            this.lblPhoneNo = new Infragistics.Win.Misc.UltraLabel();
            this.lblCountry = new Infragistics.Win.Misc.UltraLabel();
            this.lblPhoneType = new Infragistics.Win.Misc.UltraLabel();
            this.cboPhoneType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cboCountry = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.txtPhone = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.txtArea = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lblArea = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupPhone)).BeginInit();
            this.ultraGroupPhone.SuspendLayout();
            this.pnlPhoneBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtension)).BeginInit();
            this.pnlPhoneBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboPhoneType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGroupPhone
            // 
            this.ultraGroupPhone.CaptionAlignment = Infragistics.Win.Misc.GroupBoxCaptionAlignment.Near;
            this.ultraGroupPhone.Controls.Add(this.pnlPhoneBox2);
            this.ultraGroupPhone.Controls.Add(this.pnlPhoneBox1);
            this.ultraGroupPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance2.FontData.BoldAsString = "True";
            this.ultraGroupPhone.HeaderAppearance = appearance2;
            this.ultraGroupPhone.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGroupPhone.Location = new System.Drawing.Point(0, 0);
            this.ultraGroupPhone.Name = "ultraGroupPhone";
            this.ultraGroupPhone.Size = new System.Drawing.Size(280, 208);
            this.ultraGroupPhone.TabIndex = 0;
            this.ultraGroupPhone.ViewStyle = Infragistics.Win.Misc.GroupBoxViewStyle.Office2007;
            // 
            // pnlPhoneBox2
            // 
            this.pnlPhoneBox2.BackColor = System.Drawing.Color.Transparent;
            this.pnlPhoneBox2.Controls.Add(this.lblServiceProvider);
            this.pnlPhoneBox2.Controls.Add(this.lblExtension);
            this.pnlPhoneBox2.Controls.Add(this.lblIsDefault);
            this.pnlPhoneBox2.Controls.Add(this.chkDefault);
            this.pnlPhoneBox2.Controls.Add(this.cboProvider);
            this.pnlPhoneBox2.Controls.Add(this.txtExtension);
            this.pnlPhoneBox2.Location = new System.Drawing.Point(4, 119);
            this.pnlPhoneBox2.Name = "pnlPhoneBox2";
            this.pnlPhoneBox2.Size = new System.Drawing.Size(272, 86);
            this.pnlPhoneBox2.TabIndex = 19;
            // 
            // lblServiceProvider
            // 
            appearance3.BackColor = System.Drawing.Color.Transparent;
            this.lblServiceProvider.Appearance = appearance3;
            this.lblServiceProvider.AutoSize = true;
            this.lblServiceProvider.Location = new System.Drawing.Point(6, 34);
            this.lblServiceProvider.Name = "lblServiceProvider";
            this.lblServiceProvider.Size = new System.Drawing.Size(87, 14);
            this.lblServiceProvider.TabIndex = 30;
            this.lblServiceProvider.Text = "&Service Provider";
            this.lblServiceProvider.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblExtension
            // 
            appearance4.BackColor = System.Drawing.Color.Transparent;
            this.lblExtension.Appearance = appearance4;
            this.lblExtension.AutoSize = true;
            this.lblExtension.Location = new System.Drawing.Point(6, 7);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(54, 14);
            this.lblExtension.TabIndex = 28;
            this.lblExtension.Text = "&Extension";
            this.lblExtension.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblIsDefault
            // 
            appearance5.BackColor = System.Drawing.Color.Transparent;
            this.lblIsDefault.Appearance = appearance5;
            this.lblIsDefault.AutoSize = true;
            this.lblIsDefault.Location = new System.Drawing.Point(6, 61);
            this.lblIsDefault.Name = "lblIsDefault";
            this.lblIsDefault.Size = new System.Drawing.Size(52, 14);
            this.lblIsDefault.TabIndex = 32;
            this.lblIsDefault.Text = "Is &Default";
            this.lblIsDefault.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // chkDefault
            // 
            appearance6.BackColor = System.Drawing.Color.Transparent;
            appearance6.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.chkDefault.Appearance = appearance6;
            this.chkDefault.BackColor = System.Drawing.Color.Transparent;
            this.chkDefault.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDefault.Location = new System.Drawing.Point(8, 58);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Size = new System.Drawing.Size(112, 20);
            this.chkDefault.TabIndex = 33;
            this.chkDefault.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cboProvider
            // 
            this.cboProvider.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cboProvider.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboProvider.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.cboProvider.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.cboProvider.LimitToList = true;
            this.cboProvider.Location = new System.Drawing.Point(108, 30);
            this.cboProvider.Name = "cboProvider";
            this.cboProvider.NullText = "(None)";
            this.cboProvider.Size = new System.Drawing.Size(156, 25);
            this.cboProvider.TabIndex = 31;
            // 
            // txtExtension
            // 
            this.txtExtension.Location = new System.Drawing.Point(108, 3);
            this.txtExtension.MaxLength = 5;
            this.txtExtension.Name = "txtExtension";
            this.txtExtension.ShowOverflowIndicator = true;
            this.txtExtension.Size = new System.Drawing.Size(123, 24);
            this.txtExtension.TabIndex = 29;
            // 
            // pnlPhoneBox1
            // 
            this.pnlPhoneBox1.BackColor = System.Drawing.Color.Transparent;
            this.pnlPhoneBox1.Controls.Add(this.lblPhoneNo);
            this.pnlPhoneBox1.Controls.Add(this.lblCountry);
            this.pnlPhoneBox1.Controls.Add(this.lblPhoneType);
            this.pnlPhoneBox1.Controls.Add(this.cboPhoneType);
            this.pnlPhoneBox1.Controls.Add(this.cboCountry);
            this.pnlPhoneBox1.Controls.Add(this.txtPhone);
            this.pnlPhoneBox1.Controls.Add(this.txtArea);
            this.pnlPhoneBox1.Controls.Add(this.lblArea);
            this.pnlPhoneBox1.Location = new System.Drawing.Point(4, 10);
            this.pnlPhoneBox1.Name = "pnlPhoneBox1";
            this.pnlPhoneBox1.Size = new System.Drawing.Size(272, 110);
            this.pnlPhoneBox1.TabIndex = 18;
            // 
            // lblPhoneNo
            // 
            appearance7.BackColor = System.Drawing.Color.Transparent;
            this.lblPhoneNo.Appearance = appearance7;
            this.lblPhoneNo.AutoSize = true;
            this.lblPhoneNo.Location = new System.Drawing.Point(6, 90);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(80, 14);
            this.lblPhoneNo.TabIndex = 20;
            this.lblPhoneNo.Text = "&Phone Number";
            this.lblPhoneNo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblCountry
            // 
            appearance8.BackColor = System.Drawing.Color.Transparent;
            this.lblCountry.Appearance = appearance8;
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(6, 35);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Size = new System.Drawing.Size(44, 14);
            this.lblCountry.TabIndex = 16;
            this.lblCountry.Text = "&Country";
            this.lblCountry.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // lblPhoneType
            // 
            appearance9.BackColor = System.Drawing.Color.Transparent;
            this.lblPhoneType.Appearance = appearance9;
            this.lblPhoneType.AutoSize = true;
            this.lblPhoneType.Location = new System.Drawing.Point(6, 7);
            this.lblPhoneType.Name = "lblPhoneType";
            this.lblPhoneType.Size = new System.Drawing.Size(65, 14);
            this.lblPhoneType.TabIndex = 14;
            this.lblPhoneType.Text = "Phone &Type";
            this.lblPhoneType.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // cboPhoneType
            // 
            this.cboPhoneType.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cboPhoneType.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboPhoneType.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.cboPhoneType.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.cboPhoneType.LimitToList = true;
            this.cboPhoneType.Location = new System.Drawing.Point(109, 3);
            this.cboPhoneType.Name = "cboPhoneType";
            this.cboPhoneType.NullText = "(None)";
            this.cboPhoneType.Size = new System.Drawing.Size(123, 25);
            this.cboPhoneType.TabIndex = 15;
            // 
            // cboCountry
            // 
            this.cboCountry.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            this.cboCountry.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cboCountry.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.cboCountry.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
            this.cboCountry.LimitToList = true;
            this.cboCountry.Location = new System.Drawing.Point(109, 31);
            this.cboCountry.Name = "cboCountry";
            this.cboCountry.NullText = "(None)";
            this.cboCountry.Size = new System.Drawing.Size(155, 25);
            this.cboCountry.TabIndex = 17;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(109, 86);
            this.txtPhone.MaxLength = 10;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.ShowOverflowIndicator = true;
            this.txtPhone.Size = new System.Drawing.Size(155, 24);
            this.txtPhone.TabIndex = 21;
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(109, 59);
            this.txtArea.MaxLength = 7;
            this.txtArea.Name = "txtArea";
            this.txtArea.ShowOverflowIndicator = true;
            this.txtArea.Size = new System.Drawing.Size(123, 24);
            this.txtArea.TabIndex = 19;
            // 
            // lblArea
            // 
            appearance10.BackColor = System.Drawing.Color.Transparent;
            this.lblArea.Appearance = appearance10;
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new System.Drawing.Point(6, 63);
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(84, 14);
            this.lblArea.TabIndex = 18;
            this.lblArea.Text = "&Area/STD Code";
            this.lblArea.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // UltraPhoneBox
            // 
            this.Controls.Add(this.ultraGroupPhone);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UltraPhoneBox";
            this.Size = new System.Drawing.Size(280, 208);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupPhone)).EndInit();
            this.ultraGroupPhone.ResumeLayout(false);
            this.pnlPhoneBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExtension)).EndInit();
            this.pnlPhoneBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboPhoneType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox ultraGroupPhone;
        private Infragistics.Win.Misc.UltraLabel lblPhoneNo;
        private Infragistics.Win.Misc.UltraLabel lblCountry;
        private Infragistics.Win.Misc.UltraLabel lblPhoneType;
        private Infragistics.Win.Misc.UltraLabel lblArea;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboPhoneType;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboCountry;
        private Infragistics.Win.UltraWinGrid.UltraCombo cboProvider;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtPhone;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtArea;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor txtExtension;
        private Infragistics.Win.Misc.UltraLabel lblServiceProvider;
        private Infragistics.Win.Misc.UltraLabel lblExtension;
        private Infragistics.Win.Misc.UltraLabel lblIsDefault;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkDefault;
        private System.Windows.Forms.Panel pnlPhoneBox1;
        private System.Windows.Forms.Panel pnlPhoneBox2;





    }
}
