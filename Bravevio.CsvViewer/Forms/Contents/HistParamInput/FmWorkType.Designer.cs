using System.Windows.Forms;
using Bravevio.Core.Forms.Controls;

namespace Bravevio.CsvViewer.Forms.Contents.HistParamInput
{
    partial class FmWorkType
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmWorkType));
            tableLayoutPanelOfControl = new CustomTableLayoutPanel();
            buttonToClose = new CustomButton();
            labelOfMessage = new CustomLabel();
            buttonToOK = new CustomButton();
            panelWorkType1 = new CustomPanel();
            lbWorkType1 = new CustomListBox();
            lblType1 = new CustomLabel();
            panelWorkType2 = new CustomPanel();
            clbWorkType2 = new CheckedListBox();
            lblType2 = new CustomLabel();
            tableLayoutPanelOfControl.SuspendLayout();
            panelWorkType1.SuspendLayout();
            panelWorkType2.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanelOfControl
            // 
            tableLayoutPanelOfControl.ColumnCount = 3;
            tableLayoutPanelOfControl.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanelOfControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            tableLayoutPanelOfControl.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            tableLayoutPanelOfControl.Controls.Add(buttonToClose, 1, 0);
            tableLayoutPanelOfControl.Controls.Add(labelOfMessage, 0, 0);
            tableLayoutPanelOfControl.Controls.Add(buttonToOK, 2, 0);
            tableLayoutPanelOfControl.Dock = DockStyle.Bottom;
            tableLayoutPanelOfControl.Location = new System.Drawing.Point(0, 426);
            tableLayoutPanelOfControl.Margin = new Padding(0);
            tableLayoutPanelOfControl.Name = "tableLayoutPanelOfControl";
            tableLayoutPanelOfControl.RowCount = 1;
            tableLayoutPanelOfControl.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanelOfControl.Size = new System.Drawing.Size(434, 35);
            tableLayoutPanelOfControl.TabIndex = 8;
            // 
            // buttonToClose
            // 
            buttonToClose.ButtonType = CustomButton.ButtonTypeKind.Normal;
            buttonToClose.Cursor = Cursors.Hand;
            buttonToClose.Dock = DockStyle.Fill;
            buttonToClose.IsSelected = false;
            buttonToClose.IsSwitch = false;
            buttonToClose.Location = new System.Drawing.Point(244, 0);
            buttonToClose.Margin = new Padding(0, 0, 5, 5);
            buttonToClose.Name = "buttonToClose";
            buttonToClose.Size = new System.Drawing.Size(90, 30);
            buttonToClose.TabIndex = 0;
            buttonToClose.TabStop = false;
            buttonToClose.Text = "キャンセル";
            buttonToClose.UseVisualStyleBackColor = true;
            buttonToClose.Click += buttonToClose_Click;
            // 
            // labelOfMessage
            // 
            labelOfMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            labelOfMessage.ForeColor = System.Drawing.Color.Red;
            labelOfMessage.Location = new System.Drawing.Point(0, 0);
            labelOfMessage.Margin = new Padding(0);
            labelOfMessage.Name = "labelOfMessage";
            labelOfMessage.Padding = new Padding(20, 0, 0, 0);
            labelOfMessage.Size = new System.Drawing.Size(244, 30);
            labelOfMessage.TabIndex = 2;
            labelOfMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonToOK
            // 
            buttonToOK.ButtonType = CustomButton.ButtonTypeKind.Normal;
            buttonToOK.Cursor = Cursors.Hand;
            buttonToOK.Dock = DockStyle.Fill;
            buttonToOK.IsSelected = false;
            buttonToOK.IsSwitch = false;
            buttonToOK.Location = new System.Drawing.Point(339, 0);
            buttonToOK.Margin = new Padding(0, 0, 5, 5);
            buttonToOK.Name = "buttonToOK";
            buttonToOK.Size = new System.Drawing.Size(90, 30);
            buttonToOK.TabIndex = 1;
            buttonToOK.TabStop = false;
            buttonToOK.Text = "OK";
            buttonToOK.UseVisualStyleBackColor = true;
            buttonToOK.Click += buttonToOK_Click;
            // 
            // panelWorkType1
            // 
            panelWorkType1.BorderColor = System.Drawing.SystemColors.Control;
            panelWorkType1.Controls.Add(lbWorkType1);
            panelWorkType1.Controls.Add(lblType1);
            panelWorkType1.Dock = DockStyle.Top;
            panelWorkType1.Location = new System.Drawing.Point(0, 0);
            panelWorkType1.Margin = new Padding(0);
            panelWorkType1.MinimumSize = new System.Drawing.Size(0, 180);
            panelWorkType1.Name = "panelWorkType1";
            panelWorkType1.Padding = new Padding(10);
            panelWorkType1.Size = new System.Drawing.Size(434, 180);
            panelWorkType1.TabIndex = 9;
            // 
            // lbWorkType1
            // 
            lbWorkType1.Dock = DockStyle.Fill;
            lbWorkType1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            lbWorkType1.FormattingEnabled = true;
            lbWorkType1.ItemHeight = 18;
            lbWorkType1.Location = new System.Drawing.Point(10, 30);
            lbWorkType1.Margin = new Padding(0);
            lbWorkType1.Name = "lbWorkType1";
            lbWorkType1.SelectionMode = SelectionMode.MultiSimple;
            lbWorkType1.Size = new System.Drawing.Size(414, 140);
            lbWorkType1.TabIndex = 1;
            lbWorkType1.SelectedIndexChanged += lbWorkType1_SelectedIndexChanged;
            // 
            // lblType1
            // 
            lblType1.AutoSize = true;
            lblType1.Dock = DockStyle.Top;
            lblType1.Location = new System.Drawing.Point(10, 10);
            lblType1.Margin = new Padding(0);
            lblType1.Name = "lblType1";
            lblType1.Size = new System.Drawing.Size(74, 20);
            lblType1.TabIndex = 0;
            lblType1.Text = "作業種別１";
            // 
            // panelWorkType2
            // 
            panelWorkType2.BorderColor = System.Drawing.SystemColors.Control;
            panelWorkType2.Controls.Add(clbWorkType2);
            panelWorkType2.Controls.Add(lblType2);
            panelWorkType2.Dock = DockStyle.Fill;
            panelWorkType2.Location = new System.Drawing.Point(0, 180);
            panelWorkType2.Margin = new Padding(0);
            panelWorkType2.MinimumSize = new System.Drawing.Size(0, 220);
            panelWorkType2.Name = "panelWorkType2";
            panelWorkType2.Padding = new Padding(10);
            panelWorkType2.Size = new System.Drawing.Size(434, 246);
            panelWorkType2.TabIndex = 10;
            // 
            // clbWorkType2
            // 
            clbWorkType2.CheckOnClick = true;
            clbWorkType2.Dock = DockStyle.Fill;
            clbWorkType2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            clbWorkType2.FormattingEnabled = true;
            clbWorkType2.Location = new System.Drawing.Point(10, 30);
            clbWorkType2.Name = "clbWorkType2";
            clbWorkType2.Size = new System.Drawing.Size(414, 206);
            clbWorkType2.TabIndex = 2;
            clbWorkType2.ItemCheck += clbWorkType2_ItemCheck;
            // 
            // lblType2
            // 
            lblType2.AutoSize = true;
            lblType2.Dock = DockStyle.Top;
            lblType2.Location = new System.Drawing.Point(10, 10);
            lblType2.Margin = new Padding(0);
            lblType2.Name = "lblType2";
            lblType2.Size = new System.Drawing.Size(74, 20);
            lblType2.TabIndex = 1;
            lblType2.Text = "作業種別２";
            // 
            // FmWorkType
            // 
            ClientSize = new System.Drawing.Size(434, 461);
            Controls.Add(panelWorkType2);
            Controls.Add(panelWorkType1);
            Controls.Add(tableLayoutPanelOfControl);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmWorkType";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "作業種別";
            Load += FmWorkType_Load;
            tableLayoutPanelOfControl.ResumeLayout(false);
            panelWorkType1.ResumeLayout(false);
            panelWorkType1.PerformLayout();
            panelWorkType2.ResumeLayout(false);
            panelWorkType2.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private CustomTableLayoutPanel tableLayoutPanelOfControl;
        private CustomButton buttonToClose;
        private CustomLabel labelOfMessage;
        private CustomButton buttonToOK;
        private CustomPanel panelWorkType1;
        private CustomListBox lbWorkType1;
        private CustomLabel lblType1;
        private CustomPanel panelWorkType2;
        private CustomLabel lblType2;
        private CheckedListBox clbWorkType2;
    }
}
