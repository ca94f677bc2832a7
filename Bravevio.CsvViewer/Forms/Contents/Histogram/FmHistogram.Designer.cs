namespace Bravevio.CsvViewer.Forms.Contents.Histogram
{
    partial class FmHistogram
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmHistogram));
            this.customPanel1 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.pvHistogram = new OxyPlot.WindowsForms.PlotView();
            this.customContextMenuStrip1 = new Bravevio.Core.Forms.Controls.CustomContextMenuStrip();
            this.Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.customPanel2 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.nudDivCount = new System.Windows.Forms.NumericUpDown();
            this.customLabel1 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.customPanel1.SuspendLayout();
            this.customContextMenuStrip1.SuspendLayout();
            this.customPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDivCount)).BeginInit();
            this.SuspendLayout();
            // 
            // customPanel1
            // 
            this.customPanel1.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel1.Controls.Add(this.pvHistogram);
            this.customPanel1.Controls.Add(this.customPanel2);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(641, 416);
            this.customPanel1.TabIndex = 0;
            // 
            // pvHistogram
            // 
            this.pvHistogram.ContextMenuStrip = this.customContextMenuStrip1;
            this.pvHistogram.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pvHistogram.Location = new System.Drawing.Point(0, 0);
            this.pvHistogram.Name = "pvHistogram";
            this.pvHistogram.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.pvHistogram.Size = new System.Drawing.Size(554, 416);
            this.pvHistogram.TabIndex = 0;
            this.pvHistogram.Text = "plotView1";
            this.pvHistogram.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.pvHistogram.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pvHistogram.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            this.pvHistogram.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pvGraph_MouseDown);
            this.pvHistogram.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pvGraph_MouseUP);
            // 
            // customContextMenuStrip1
            // 
            this.customContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Copy});
            this.customContextMenuStrip1.Name = "customContextMenuStrip1";
            this.customContextMenuStrip1.Size = new System.Drawing.Size(184, 26);
            // 
            // Copy
            // 
            this.Copy.Name = "Copy";
            this.Copy.Size = new System.Drawing.Size(183, 22);
            this.Copy.Text = "グラフを画像としてコピー";
            this.Copy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // customPanel2
            // 
            this.customPanel2.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel2.Controls.Add(this.nudDivCount);
            this.customPanel2.Controls.Add(this.customLabel1);
            this.customPanel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.customPanel2.Location = new System.Drawing.Point(554, 0);
            this.customPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel2.Name = "customPanel2";
            this.customPanel2.Size = new System.Drawing.Size(87, 416);
            this.customPanel2.TabIndex = 1;
            // 
            // nudDivCount
            // 
            this.nudDivCount.Location = new System.Drawing.Point(16, 126);
            this.nudDivCount.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDivCount.Name = "nudDivCount";
            this.nudDivCount.Size = new System.Drawing.Size(59, 27);
            this.nudDivCount.TabIndex = 1;
            this.nudDivCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudDivCount.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nudDivCount.ValueChanged += new System.EventHandler(this.nudDivCount_ValueChanged);
            this.nudDivCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudDivCount_KeyPress);
            this.nudDivCount.Leave += new System.EventHandler(this.nudDivCount_Leave);
            // 
            // customLabel1
            // 
            this.customLabel1.AutoSize = true;
            this.customLabel1.Location = new System.Drawing.Point(3, 102);
            this.customLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(61, 20);
            this.customLabel1.TabIndex = 0;
            this.customLabel1.Text = "◆分割数";
            // 
            // FmHistogram
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(641, 416);
            this.Controls.Add(this.customPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FmHistogram";
            this.Text = "ヒストグラム";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FmHistogram_FormClosing);
            this.Load += new System.EventHandler(this.FmHistogram_Load);
            this.SizeChanged += new System.EventHandler(this.FmHistogram_SizeChanged);
            this.customPanel1.ResumeLayout(false);
            this.customContextMenuStrip1.ResumeLayout(false);
            this.customPanel2.ResumeLayout(false);
            this.customPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDivCount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Bravevio.Core.Forms.Controls.CustomPanel customPanel1;
        private OxyPlot.WindowsForms.PlotView pvHistogram;
        private Bravevio.Core.Forms.Controls.CustomContextMenuStrip customContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Copy;
        private Bravevio.Core.Forms.Controls.CustomPanel customPanel2;
        private Bravevio.Core.Forms.Controls.CustomLabel customLabel1;
        private System.Windows.Forms.NumericUpDown nudDivCount;
    }
}
