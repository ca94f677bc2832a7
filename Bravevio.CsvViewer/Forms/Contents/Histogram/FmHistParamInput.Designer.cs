namespace Bravevio.CsvViewer.Forms.Contents.Histogram
{
    partial class FmHistParamInput
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmHistParamInput));
            this.tableLayoutPanelOfControl = new Bravevio.Core.Forms.Controls.CustomTableLayoutPanel();
            this.buttonToClose = new Bravevio.Core.Forms.Controls.CustomButton();
            this.buttonToOK = new Bravevio.Core.Forms.Controls.CustomButton();
            this.panelItemInfo = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMaxVal = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.lblMinVal = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.lblItemName = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.panelParameterParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.txtDivCnt = new Bravevio.Core.Forms.Controls.CustomTextBox();
            this.txtMIN = new Bravevio.Core.Forms.Controls.CustomTextBox();
            this.txtMAX = new Bravevio.Core.Forms.Controls.CustomTextBox();
            this.customLabel3 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.customLabel2 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.customLabel1 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.tableLayoutPanelOfControl.SuspendLayout();
            this.panelItemInfo.SuspendLayout();
            this.panelParameterParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelOfControl
            // 
            this.tableLayoutPanelOfControl.ColumnCount = 3;
            this.tableLayoutPanelOfControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOfControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelOfControl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tableLayoutPanelOfControl.Controls.Add(this.buttonToClose, 1, 0);
            this.tableLayoutPanelOfControl.Controls.Add(this.buttonToOK, 2, 0);
            this.tableLayoutPanelOfControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanelOfControl.Location = new System.Drawing.Point(0, 223);
            this.tableLayoutPanelOfControl.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanelOfControl.Name = "tableLayoutPanelOfControl";
            this.tableLayoutPanelOfControl.RowCount = 1;
            this.tableLayoutPanelOfControl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelOfControl.Size = new System.Drawing.Size(313, 35);
            this.tableLayoutPanelOfControl.TabIndex = 9;
            // 
            // buttonToClose
            // 
            this.buttonToClose.ButtonType = Bravevio.Core.Forms.Controls.CustomButton.ButtonTypeKind.Cancel;
            this.buttonToClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonToClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonToClose.IsSelected = false;
            this.buttonToClose.IsSwitch = false;
            this.buttonToClose.Location = new System.Drawing.Point(123, 0);
            this.buttonToClose.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.buttonToClose.Name = "buttonToClose";
            this.buttonToClose.Size = new System.Drawing.Size(90, 30);
            this.buttonToClose.TabIndex = 3;
            this.buttonToClose.TabStop = false;
            this.buttonToClose.Text = "キャンセル";
            this.buttonToClose.UseVisualStyleBackColor = true;
            this.buttonToClose.Click += new System.EventHandler(this.buttonToClose_Click);
            // 
            // buttonToOK
            // 
            this.buttonToOK.ButtonType = Bravevio.Core.Forms.Controls.CustomButton.ButtonTypeKind.Ok;
            this.buttonToOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonToOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonToOK.IsSelected = false;
            this.buttonToOK.IsSwitch = false;
            this.buttonToOK.Location = new System.Drawing.Point(218, 0);
            this.buttonToOK.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.buttonToOK.Name = "buttonToOK";
            this.buttonToOK.Size = new System.Drawing.Size(90, 30);
            this.buttonToOK.TabIndex = 4;
            this.buttonToOK.TabStop = false;
            this.buttonToOK.Text = "OK";
            this.buttonToOK.UseVisualStyleBackColor = true;
            this.buttonToOK.Click += new System.EventHandler(this.buttonToOK_Click);
            // 
            // panelItemInfo
            // 
            this.panelItemInfo.BorderColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.panelItemInfo.Controls.Add(this.label1);
            this.panelItemInfo.Controls.Add(this.lblMaxVal);
            this.panelItemInfo.Controls.Add(this.lblMinVal);
            this.panelItemInfo.Controls.Add(this.lblItemName);
            this.panelItemInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelItemInfo.Location = new System.Drawing.Point(0, 0);
            this.panelItemInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panelItemInfo.Name = "panelItemInfo";
            this.panelItemInfo.Size = new System.Drawing.Size(313, 72);
            this.panelItemInfo.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.DimGray;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(0, 71);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(313, 1);
            this.label1.TabIndex = 3;
            // 
            // lblMaxVal
            // 
            this.lblMaxVal.AutoSize = true;
            this.lblMaxVal.Location = new System.Drawing.Point(146, 40);
            this.lblMaxVal.Margin = new System.Windows.Forms.Padding(0);
            this.lblMaxVal.Name = "lblMaxVal";
            this.lblMaxVal.Size = new System.Drawing.Size(48, 20);
            this.lblMaxVal.TabIndex = 2;
            this.lblMaxVal.Text = "最大：";
            // 
            // lblMinVal
            // 
            this.lblMinVal.AutoSize = true;
            this.lblMinVal.Location = new System.Drawing.Point(38, 40);
            this.lblMinVal.Margin = new System.Windows.Forms.Padding(0);
            this.lblMinVal.Name = "lblMinVal";
            this.lblMinVal.Size = new System.Drawing.Size(48, 20);
            this.lblMinVal.TabIndex = 1;
            this.lblMinVal.Text = "最小：";
            // 
            // lblItemName
            // 
            this.lblItemName.AutoSize = true;
            this.lblItemName.Location = new System.Drawing.Point(22, 9);
            this.lblItemName.Margin = new System.Windows.Forms.Padding(0);
            this.lblItemName.Name = "lblItemName";
            this.lblItemName.Size = new System.Drawing.Size(97, 20);
            this.lblItemName.TabIndex = 0;
            this.lblItemName.Text = "customLabel1";
            // 
            // panelParameterParent
            // 
            this.panelParameterParent.BorderColor = System.Drawing.SystemColors.Control;
            this.panelParameterParent.Controls.Add(this.txtDivCnt);
            this.panelParameterParent.Controls.Add(this.txtMIN);
            this.panelParameterParent.Controls.Add(this.txtMAX);
            this.panelParameterParent.Controls.Add(this.customLabel3);
            this.panelParameterParent.Controls.Add(this.customLabel2);
            this.panelParameterParent.Controls.Add(this.customLabel1);
            this.panelParameterParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelParameterParent.Location = new System.Drawing.Point(0, 72);
            this.panelParameterParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelParameterParent.Name = "panelParameterParent";
            this.panelParameterParent.Size = new System.Drawing.Size(313, 151);
            this.panelParameterParent.TabIndex = 11;
            // 
            // txtDivCnt
            // 
            this.txtDivCnt.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtDivCnt.Location = new System.Drawing.Point(102, 100);
            this.txtDivCnt.Margin = new System.Windows.Forms.Padding(0);
            this.txtDivCnt.Name = "txtDivCnt";
            this.txtDivCnt.Size = new System.Drawing.Size(161, 27);
            this.txtDivCnt.TabIndex = 2;
            this.txtDivCnt.Leave += new System.EventHandler(this.txtDivCnt_Leave);
            // 
            // txtMIN
            // 
            this.txtMIN.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMIN.Location = new System.Drawing.Point(102, 12);
            this.txtMIN.Margin = new System.Windows.Forms.Padding(0);
            this.txtMIN.Name = "txtMIN";
            this.txtMIN.Size = new System.Drawing.Size(161, 27);
            this.txtMIN.TabIndex = 0;
            this.txtMIN.Leave += new System.EventHandler(this.txtMIN_Leave);
            // 
            // txtMAX
            // 
            this.txtMAX.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMAX.Location = new System.Drawing.Point(102, 56);
            this.txtMAX.Margin = new System.Windows.Forms.Padding(0);
            this.txtMAX.Name = "txtMAX";
            this.txtMAX.Size = new System.Drawing.Size(161, 27);
            this.txtMAX.TabIndex = 1;
            this.txtMAX.Leave += new System.EventHandler(this.txtMAX_Leave);
            // 
            // customLabel3
            // 
            this.customLabel3.AutoSize = true;
            this.customLabel3.Location = new System.Drawing.Point(38, 107);
            this.customLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.customLabel3.Name = "customLabel3";
            this.customLabel3.Size = new System.Drawing.Size(48, 20);
            this.customLabel3.TabIndex = 2;
            this.customLabel3.Text = "分割数";
            // 
            // customLabel2
            // 
            this.customLabel2.AutoSize = true;
            this.customLabel2.Location = new System.Drawing.Point(38, 19);
            this.customLabel2.Margin = new System.Windows.Forms.Padding(0);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Size = new System.Drawing.Size(35, 20);
            this.customLabel2.TabIndex = 1;
            this.customLabel2.Text = "MIN";
            // 
            // customLabel1
            // 
            this.customLabel1.AutoSize = true;
            this.customLabel1.Location = new System.Drawing.Point(38, 63);
            this.customLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(38, 20);
            this.customLabel1.TabIndex = 0;
            this.customLabel1.Text = "MAX";
            // 
            // FmHistParamInput
            // 
            this.ClientSize = new System.Drawing.Size(313, 258);
            this.Controls.Add(this.panelParameterParent);
            this.Controls.Add(this.panelItemInfo);
            this.Controls.Add(this.tableLayoutPanelOfControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FmHistParamInput";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "パラメータ設定";
            this.Load += new System.EventHandler(this.FmHistParam_Load);
            this.tableLayoutPanelOfControl.ResumeLayout(false);
            this.panelItemInfo.ResumeLayout(false);
            this.panelItemInfo.PerformLayout();
            this.panelParameterParent.ResumeLayout(false);
            this.panelParameterParent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Bravevio.Core.Forms.Controls.CustomTableLayoutPanel tableLayoutPanelOfControl;
        private Bravevio.Core.Forms.Controls.CustomButton buttonToClose;
        private Bravevio.Core.Forms.Controls.CustomButton buttonToOK;
        private Bravevio.Core.Forms.Controls.CustomPanel panelItemInfo;
        private Bravevio.Core.Forms.Controls.CustomLabel lblMaxVal;
        private Bravevio.Core.Forms.Controls.CustomLabel lblMinVal;
        private Bravevio.Core.Forms.Controls.CustomLabel lblItemName;
        private Bravevio.Core.Forms.Controls.CustomPanel panelParameterParent;
        private Bravevio.Core.Forms.Controls.CustomTextBox txtDivCnt;
        private Bravevio.Core.Forms.Controls.CustomTextBox txtMIN;
        private Bravevio.Core.Forms.Controls.CustomTextBox txtMAX;
        private Bravevio.Core.Forms.Controls.CustomLabel customLabel3;
        private Bravevio.Core.Forms.Controls.CustomLabel customLabel2;
        private Bravevio.Core.Forms.Controls.CustomLabel customLabel1;
        private System.Windows.Forms.Label label1;
    }
}
