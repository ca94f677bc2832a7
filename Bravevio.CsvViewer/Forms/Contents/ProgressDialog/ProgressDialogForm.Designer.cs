namespace Bravevio.CsvViewer.Forms.Contents.ProgressDialog
{
    partial class ProgressDialogForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelOfMsg1 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.labelOfMsg2 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.labelOfMsg3 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.buttonOfCancel = new Bravevio.Core.Forms.Controls.CustomButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 32);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(312, 30);
            this.progressBar1.TabIndex = 0;
            // 
            // labelOfMsg1
            // 
            this.labelOfMsg1.AutoSize = true;
            this.labelOfMsg1.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.labelOfMsg1.Location = new System.Drawing.Point(8, 9);
            this.labelOfMsg1.Margin = new System.Windows.Forms.Padding(0);
            this.labelOfMsg1.Name = "labelOfMsg1";
            this.labelOfMsg1.Size = new System.Drawing.Size(89, 20);
            this.labelOfMsg1.TabIndex = 1;
            this.labelOfMsg1.Text = "検索処理中...";
            // 
            // labelOfMsg2
            // 
            this.labelOfMsg2.AutoSize = true;
            this.labelOfMsg2.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.labelOfMsg2.Location = new System.Drawing.Point(8, 76);
            this.labelOfMsg2.Margin = new System.Windows.Forms.Padding(0);
            this.labelOfMsg2.Name = "labelOfMsg2";
            this.labelOfMsg2.Size = new System.Drawing.Size(89, 20);
            this.labelOfMsg2.TabIndex = 2;
            this.labelOfMsg2.Text = "検索処理中...";
            // 
            // labelOfMsg3
            // 
            this.labelOfMsg3.AutoSize = true;
            this.labelOfMsg3.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelOfMsg3.Location = new System.Drawing.Point(115, 78);
            this.labelOfMsg3.Margin = new System.Windows.Forms.Padding(0);
            this.labelOfMsg3.Name = "labelOfMsg3";
            this.labelOfMsg3.Size = new System.Drawing.Size(125, 17);
            this.labelOfMsg3.TabIndex = 3;
            this.labelOfMsg3.Text = "検索処理中...";
            // 
            // buttonOfCancel
            // 
            this.buttonOfCancel.ButtonType = Bravevio.Core.Forms.Controls.CustomButton.ButtonTypeKind.GrayB;
            this.buttonOfCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonOfCancel.IsSelected = false;
            this.buttonOfCancel.IsSwitch = false;
            this.buttonOfCancel.Location = new System.Drawing.Point(212, 71);
            this.buttonOfCancel.Margin = new System.Windows.Forms.Padding(0, 0, 5, 5);
            this.buttonOfCancel.Name = "buttonOfCancel";
            this.buttonOfCancel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.buttonOfCancel.Size = new System.Drawing.Size(110, 31);
            this.buttonOfCancel.TabIndex = 4;
            this.buttonOfCancel.Text = "キャンセル";
            this.buttonOfCancel.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ProgressDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 107);
            this.Controls.Add(this.buttonOfCancel);
            this.Controls.Add(this.labelOfMsg3);
            this.Controls.Add(this.labelOfMsg2);
            this.Controls.Add(this.labelOfMsg1);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(352, 146);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(352, 146);
            this.Name = "ProgressDialogForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.TopMost = true;
            this.Deactivate += ProgressDialogForm_Deactivate;

            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar1;
        private Bravevio.Core.Forms.Controls.CustomLabel labelOfMsg1;
        private Bravevio.Core.Forms.Controls.CustomLabel labelOfMsg2;
        private Bravevio.Core.Forms.Controls.CustomLabel labelOfMsg3;
        private Bravevio.Core.Forms.Controls.CustomButton buttonOfCancel;
        private System.Windows.Forms.Timer timer1;
    }
}
