namespace Bralerio.Windows.Forms.InfragisticsExtended
{
    partial class UltraFilterButtonViewForm
    {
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
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UltraFilterButtonViewForm));
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Cancel", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Ok", Infragistics.Win.ToolTipImage.Default, null, Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.grpDataFilter = new Infragistics.Win.Misc.UltraGroupBox();
            this.pnlGrpFilter = new System.Windows.Forms.Panel();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
            this.btnOk = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraFormManager1 = new Infragistics.Win.UltraWinForm.UltraFormManager(this.components);
            this._Form3_UltraFormManager_Dock_Area_Top = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Form3_UltraFormManager_Dock_Area_Bottom = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Form3_UltraFormManager_Dock_Area_Left = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this._Form3_UltraFormManager_Dock_Area_Right = new Infragistics.Win.UltraWinForm.UltraFormDockArea();
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).BeginInit();
            this.grpDataFilter.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDataFilter
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(126)))), ((int)(((byte)(126)))), ((int)(((byte)(126)))));
            this.grpDataFilter.Appearance = appearance7;
            this.grpDataFilter.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.grpDataFilter.Controls.Add(this.pnlGrpFilter);
            this.grpDataFilter.Controls.Add(this.pnlRight);
            this.grpDataFilter.Controls.Add(this.panel1);
            this.grpDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDataFilter.Location = new System.Drawing.Point(4, 26);
            this.grpDataFilter.Name = "grpDataFilter";
            this.grpDataFilter.Size = new System.Drawing.Size(457, 434);
            this.grpDataFilter.TabIndex = 42;
            // 
            // pnlGrpFilter
            // 
            this.pnlGrpFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGrpFilter.Location = new System.Drawing.Point(1, 0);
            this.pnlGrpFilter.Name = "pnlGrpFilter";
            this.pnlGrpFilter.Size = new System.Drawing.Size(455, 394);
            this.pnlGrpFilter.TabIndex = 43;
            // 
            // pnlRight
            // 
            this.pnlRight.AutoSize = true;
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlRight.Location = new System.Drawing.Point(456, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Size = new System.Drawing.Size(0, 394);
            this.pnlRight.TabIndex = 42;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlButtons);
            this.panel1.Controls.Add(this.ultraLabel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 394);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(455, 39);
            this.panel1.TabIndex = 41;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtons.Location = new System.Drawing.Point(255, 3);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(200, 36);
            this.pnlButtons.TabIndex = 57;
            // 
            // btnCancel
            // 
            appearance1.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance1.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance1.ImageBackground")));
            appearance1.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnCancel.Appearance = appearance1;
            this.btnCancel.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancel.Location = new System.Drawing.Point(117, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRect = false;
            this.btnCancel.Size = new System.Drawing.Size(28, 27);
            this.btnCancel.TabIndex = 40;
            ultraToolTipInfo1.ToolTipText = "Cancel";
            this.ultraToolTipManager1.SetUltraToolTip(this.btnCancel, ultraToolTipInfo1);
            this.btnCancel.UseAppStyling = false;
            this.btnCancel.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // btnOk
            // 
            appearance4.ForeColorDisabled = System.Drawing.SystemColors.ControlDarkDark;
            appearance4.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance4.ImageBackground")));
            appearance4.ImageBackgroundStyle = Infragistics.Win.ImageBackgroundStyle.Stretched;
            this.btnOk.Appearance = appearance4;
            this.btnOk.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOk.Location = new System.Drawing.Point(88, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.ShowFocusRect = false;
            this.btnOk.Size = new System.Drawing.Size(28, 28);
            this.btnOk.TabIndex = 39;
            ultraToolTipInfo2.ToolTipText = "Ok";
            this.ultraToolTipManager1.SetUltraToolTip(this.btnOk, ultraToolTipInfo2);
            this.btnOk.UseAppStyling = false;
            this.btnOk.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            // 
            // ultraLabel1
            // 
            appearance8.BackColor = System.Drawing.Color.White;
            appearance8.BackColor2 = System.Drawing.Color.RoyalBlue;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            this.ultraLabel1.Appearance = appearance8;
            this.ultraLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraLabel1.Location = new System.Drawing.Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(455, 3);
            this.ultraLabel1.TabIndex = 56;
            this.ultraLabel1.UseAppStyling = false;
            // 
            // ultraFormManager1
            // 
            this.ultraFormManager1.Form = this;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            appearance9.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(156)))), ((int)(((byte)(215)))));
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.GlassTop20;
            appearance9.TextHAlignAsString = "Left";
            this.ultraFormManager1.FormStyleSettings.CaptionAreaActiveAppearance = appearance9;
            appearance16.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance16.ImageBackground")));
            this.ultraFormManager1.FormStyleSettings.DefaultCaptionButtonsAppearances.CloseButtonAppearances.HotTrackAppearance = appearance16;
            appearance5.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance5.ImageBackground")));
            this.ultraFormManager1.FormStyleSettings.DefaultCaptionButtonsAppearances.MaximizeButtonAppearances.HotTrackAppearance = appearance5;
            appearance3.ImageBackground = ((System.Drawing.Image)(resources.GetObject("appearance3.ImageBackground")));
            this.ultraFormManager1.FormStyleSettings.DefaultCaptionButtonsAppearances.MinimizeButtonAppearances.HotTrackAppearance = appearance3;
            appearance10.BorderColor = System.Drawing.Color.Navy;
            this.ultraFormManager1.FormStyleSettings.FormBorderAppearance = appearance10;
            this.ultraFormManager1.FormStyleSettings.FormDisplayStyle = Infragistics.Win.UltraWinToolbars.FormDisplayStyle.RoundedFixed;
            this.ultraFormManager1.UseAppStyling = false;
            this.ultraFormManager1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            // 
            // _Form3_UltraFormManager_Dock_Area_Top
            // 
            this._Form3_UltraFormManager_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this._Form3_UltraFormManager_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Top;
            this._Form3_UltraFormManager_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Top.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._Form3_UltraFormManager_Dock_Area_Top.Name = "_Form3_UltraFormManager_Dock_Area_Top";
            this._Form3_UltraFormManager_Dock_Area_Top.Size = new System.Drawing.Size(465, 26);
            this._Form3_UltraFormManager_Dock_Area_Top.UseAppStyling = false;
            // 
            // _Form3_UltraFormManager_Dock_Area_Bottom
            // 
            this._Form3_UltraFormManager_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this._Form3_UltraFormManager_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Bottom;
            this._Form3_UltraFormManager_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Bottom.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Bottom.InitialResizeAreaExtent = 4;
            this._Form3_UltraFormManager_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 460);
            this._Form3_UltraFormManager_Dock_Area_Bottom.Name = "_Form3_UltraFormManager_Dock_Area_Bottom";
            this._Form3_UltraFormManager_Dock_Area_Bottom.Size = new System.Drawing.Size(465, 4);
            this._Form3_UltraFormManager_Dock_Area_Bottom.UseAppStyling = false;
            // 
            // _Form3_UltraFormManager_Dock_Area_Left
            // 
            this._Form3_UltraFormManager_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this._Form3_UltraFormManager_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Left;
            this._Form3_UltraFormManager_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Left.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Left.InitialResizeAreaExtent = 4;
            this._Form3_UltraFormManager_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
            this._Form3_UltraFormManager_Dock_Area_Left.Name = "_Form3_UltraFormManager_Dock_Area_Left";
            this._Form3_UltraFormManager_Dock_Area_Left.Size = new System.Drawing.Size(4, 434);
            this._Form3_UltraFormManager_Dock_Area_Left.UseAppStyling = false;
            // 
            // _Form3_UltraFormManager_Dock_Area_Right
            // 
            this._Form3_UltraFormManager_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Form3_UltraFormManager_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(94)))), ((int)(((byte)(168)))));
            this._Form3_UltraFormManager_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinForm.DockedPosition.Right;
            this._Form3_UltraFormManager_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._Form3_UltraFormManager_Dock_Area_Right.FormManager = this.ultraFormManager1;
            this._Form3_UltraFormManager_Dock_Area_Right.InitialResizeAreaExtent = 4;
            this._Form3_UltraFormManager_Dock_Area_Right.Location = new System.Drawing.Point(461, 26);
            this._Form3_UltraFormManager_Dock_Area_Right.Name = "_Form3_UltraFormManager_Dock_Area_Right";
            this._Form3_UltraFormManager_Dock_Area_Right.Size = new System.Drawing.Size(4, 434);
            this._Form3_UltraFormManager_Dock_Area_Right.UseAppStyling = false;
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
            this.ultraToolTipManager1.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Standard;
            this.ultraToolTipManager1.ToolTipImage = Infragistics.Win.ToolTipImage.Info;
            // 
            // UltraFilterButtonViewForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(465, 464);
            this.Controls.Add(this.grpDataFilter);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Left);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Right);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Top);
            this.Controls.Add(this._Form3_UltraFormManager_Dock_Area_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UltraFilterButtonViewForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "UltraFilterButtonViewForm";
            this.Load += new System.EventHandler(this.ultraFilterButtonViewForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UltraFilterButtonViewForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grpDataFilter)).EndInit();
            this.grpDataFilter.ResumeLayout(false);
            this.grpDataFilter.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraFormManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraFilterFullView ultraFilterFullview;
        private Infragistics.Win.Misc.UltraGroupBox grpDataFilter;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlGrpFilter;
        private System.Windows.Forms.Panel pnlRight;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _Form3_UltraFormManager_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private System.Windows.Forms.Panel pnlButtons;
        private Infragistics.Win.Misc.UltraButton btnCancel;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.Misc.UltraButton btnOk;
    }
}
