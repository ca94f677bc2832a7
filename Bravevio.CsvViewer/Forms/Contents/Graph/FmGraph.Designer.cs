using Bravevio.Core.Forms.Controls;
namespace Bravevio.CsvViewer.Forms.Contents.Graph
{
    partial class FmGraph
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmGraph));
            this.customPanel1 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.panelLineParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.pvGraph = new OxyPlot.WindowsForms.PlotView();
            this.customContextMenuStrip1 = new Bravevio.Core.Forms.Controls.CustomContextMenuStrip();
            this.Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.panelRightInfo = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.nudScope = new System.Windows.Forms.NumericUpDown();
            this.customLabel1 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.panelBarParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.pvBar = new OxyPlot.WindowsForms.PlotView();
            this.panelCircleParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.pvCircle = new OxyPlot.WindowsForms.PlotView();
            this.panelZaikoParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.pvZaiko = new OxyPlot.WindowsForms.PlotView();
            this.panelRdoParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.rdoCnt = new System.Windows.Forms.RadioButton();
            this.rdoSum = new System.Windows.Forms.RadioButton();
            this.customPanel1.SuspendLayout();
            this.panelLineParent.SuspendLayout();
            this.customContextMenuStrip1.SuspendLayout();
            this.panelRightInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScope)).BeginInit();
            this.panelBarParent.SuspendLayout();
            this.panelCircleParent.SuspendLayout();
            this.panelZaikoParent.SuspendLayout();
            this.panelRdoParent.SuspendLayout();
            this.SuspendLayout();
            // 
            // customPanel1
            // 
            this.customPanel1.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel1.Controls.Add(this.panelLineParent);
            this.customPanel1.Controls.Add(this.panelBarParent);
            this.customPanel1.Controls.Add(this.panelCircleParent);
            this.customPanel1.Controls.Add(this.panelZaikoParent);
            this.customPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel1.Location = new System.Drawing.Point(0, 0);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(713, 416);
            this.customPanel1.TabIndex = 0;
            // 
            // panelLineParent
            // 
            this.panelLineParent.BorderColor = System.Drawing.SystemColors.Control;
            this.panelLineParent.Controls.Add(this.pvGraph);
            this.panelLineParent.Controls.Add(this.panelRightInfo);
            this.panelLineParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLineParent.Location = new System.Drawing.Point(0, 0);
            this.panelLineParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelLineParent.Name = "panelLineParent";
            this.panelLineParent.Size = new System.Drawing.Size(713, 416);
            this.panelLineParent.TabIndex = 3;
            // 
            // pvGraph
            // 
            this.pvGraph.ContextMenuStrip = this.customContextMenuStrip1;
            this.pvGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pvGraph.Location = new System.Drawing.Point(0, 0);
            this.pvGraph.Name = "pvGraph";
            this.pvGraph.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.pvGraph.Size = new System.Drawing.Size(553, 416);
            this.pvGraph.TabIndex = 0;
            this.pvGraph.Text = "plotView1";
            this.pvGraph.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.pvGraph.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pvGraph.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            this.pvGraph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pvGraph_MouseDown);
            this.pvGraph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pvGraph_MouseUP);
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
            // panelRightInfo
            // 
            this.panelRightInfo.BorderColor = System.Drawing.SystemColors.Control;
            this.panelRightInfo.Controls.Add(this.nudScope);
            this.panelRightInfo.Controls.Add(this.customLabel1);
            this.panelRightInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRightInfo.Location = new System.Drawing.Point(553, 0);
            this.panelRightInfo.Margin = new System.Windows.Forms.Padding(0);
            this.panelRightInfo.Name = "panelRightInfo";
            this.panelRightInfo.Size = new System.Drawing.Size(160, 416);
            this.panelRightInfo.TabIndex = 2;
            // 
            // nudScope
            // 
            this.nudScope.DecimalPlaces = 1;
            this.nudScope.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudScope.Location = new System.Drawing.Point(98, 26);
            this.nudScope.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudScope.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudScope.Name = "nudScope";
            this.nudScope.Size = new System.Drawing.Size(53, 27);
            this.nudScope.TabIndex = 1;
            this.nudScope.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudScope.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.nudScope.Leave += new System.EventHandler(this.nudScope_Leave);
            this.nudScope.ValueChanged += new System.EventHandler(this.nudScope_ValueChanged);
            this.nudScope.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudScope_KeyPress);
            // 
            // customLabel1
            // 
            this.customLabel1.AutoSize = true;
            this.customLabel1.Location = new System.Drawing.Point(3, 29);
            this.customLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(94, 20);
            this.customLabel1.TabIndex = 0;
            this.customLabel1.Text = "◆表示倍率(Y)";
            // 
            // panelBarParent
            // 
            this.panelBarParent.BorderColor = System.Drawing.SystemColors.Control;
            this.panelBarParent.Controls.Add(this.pvBar);
            this.panelBarParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBarParent.Location = new System.Drawing.Point(0, 0);
            this.panelBarParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelBarParent.Name = "panelBarParent";
            this.panelBarParent.Size = new System.Drawing.Size(713, 416);
            this.panelBarParent.TabIndex = 4;
            // 
            // pvBar
            // 
            this.pvBar.ContextMenuStrip = this.customContextMenuStrip1;
            this.pvBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pvBar.Location = new System.Drawing.Point(0, 0);
            this.pvBar.Name = "pvBar";
            this.pvBar.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.pvBar.Size = new System.Drawing.Size(713, 416);
            this.pvBar.TabIndex = 5;
            this.pvBar.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.pvBar.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pvBar.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            // 
            // panelCircleParent
            // 
            this.panelCircleParent.BorderColor = System.Drawing.SystemColors.Control;
            this.panelCircleParent.Controls.Add(this.pvCircle);
            this.panelCircleParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCircleParent.Location = new System.Drawing.Point(0, 0);
            this.panelCircleParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelCircleParent.Name = "panelCircleParent";
            this.panelCircleParent.Size = new System.Drawing.Size(713, 416);
            this.panelCircleParent.TabIndex = 4;
            // 
            // pvCircle
            // 
            this.pvCircle.ContextMenuStrip = this.customContextMenuStrip1;
            this.pvCircle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pvCircle.Location = new System.Drawing.Point(0, 0);
            this.pvCircle.Name = "pvCircle";
            this.pvCircle.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.pvCircle.Size = new System.Drawing.Size(713, 416);
            this.pvCircle.TabIndex = 0;
            this.pvCircle.Text = "pvCircle";
            this.pvCircle.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.pvCircle.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pvCircle.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            // 
            // panelZaikoParent
            // 
            this.panelZaikoParent.BorderColor = System.Drawing.SystemColors.Control;
            this.panelZaikoParent.Controls.Add(this.pvZaiko);
            this.panelZaikoParent.Controls.Add(this.panelRdoParent);
            this.panelZaikoParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZaikoParent.Location = new System.Drawing.Point(0, 0);
            this.panelZaikoParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelZaikoParent.Name = "panelZaikoParent";
            this.panelZaikoParent.Size = new System.Drawing.Size(713, 416);
            this.panelZaikoParent.TabIndex = 4;
            this.panelZaikoParent.Visible = false;
            // 
            // pvZaiko
            // 
            this.pvZaiko.ContextMenuStrip = this.customContextMenuStrip1;
            this.pvZaiko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pvZaiko.Location = new System.Drawing.Point(0, 29);
            this.pvZaiko.Name = "pvZaiko";
            this.pvZaiko.PanCursor = System.Windows.Forms.Cursors.Hand;
            this.pvZaiko.Size = new System.Drawing.Size(713, 387);
            this.pvZaiko.TabIndex = 0;
            this.pvZaiko.Text = "plotView1";
            this.pvZaiko.ZoomHorizontalCursor = System.Windows.Forms.Cursors.SizeWE;
            this.pvZaiko.ZoomRectangleCursor = System.Windows.Forms.Cursors.SizeNWSE;
            this.pvZaiko.ZoomVerticalCursor = System.Windows.Forms.Cursors.SizeNS;
            // 
            // panelRdoParent
            // 
            this.panelRdoParent.BorderColor = System.Drawing.SystemColors.Control;
            this.panelRdoParent.Controls.Add(this.rdoCnt);
            this.panelRdoParent.Controls.Add(this.rdoSum);
            this.panelRdoParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelRdoParent.Location = new System.Drawing.Point(0, 0);
            this.panelRdoParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelRdoParent.Name = "panelRdoParent";
            this.panelRdoParent.Size = new System.Drawing.Size(713, 29);
            this.panelRdoParent.TabIndex = 2;
            // 
            // rdoCnt
            // 
            this.rdoCnt.AutoSize = true;
            this.rdoCnt.Location = new System.Drawing.Point(102, 5);
            this.rdoCnt.Name = "rdoCnt";
            this.rdoCnt.Size = new System.Drawing.Size(53, 24);
            this.rdoCnt.TabIndex = 4;
            this.rdoCnt.TabStop = true;
            this.rdoCnt.Text = "件数";
            this.rdoCnt.UseVisualStyleBackColor = true;
            this.rdoCnt.Click += new System.EventHandler(this.rdoSumCnt_Click);
            // 
            // rdoSum
            // 
            this.rdoSum.AutoSize = true;
            this.rdoSum.Location = new System.Drawing.Point(26, 5);
            this.rdoSum.Name = "rdoSum";
            this.rdoSum.Size = new System.Drawing.Size(53, 24);
            this.rdoSum.TabIndex = 3;
            this.rdoSum.TabStop = true;
            this.rdoSum.Text = "数量";
            this.rdoSum.UseVisualStyleBackColor = true;
            this.rdoSum.Click += new System.EventHandler(this.rdoSumCnt_Click);
            // 
            // FmGraph
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(713, 416);
            this.Controls.Add(this.customPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FmGraph";
            this.Text = "グラフ";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Fm_Graph_FormClosing);
            this.Load += new System.EventHandler(this.FmGraph_Load);
            this.customPanel1.ResumeLayout(false);
            this.panelLineParent.ResumeLayout(false);
            this.customContextMenuStrip1.ResumeLayout(false);
            this.panelRightInfo.ResumeLayout(false);
            this.panelRightInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScope)).EndInit();
            this.panelBarParent.ResumeLayout(false);
            this.panelCircleParent.ResumeLayout(false);
            this.panelZaikoParent.ResumeLayout(false);
            this.panelRdoParent.ResumeLayout(false);
            this.panelRdoParent.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CustomPanel customPanel1;
        private OxyPlot.WindowsForms.PlotView pvGraph;
        private Bravevio.Core.Forms.Controls.CustomContextMenuStrip customContextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem Copy;
        private CustomPanel panelRightInfo;
        private System.Windows.Forms.NumericUpDown nudScope;
        private CustomLabel customLabel1;
        private CustomPanel panelLineParent;
        private CustomPanel panelCircleParent;
        private OxyPlot.WindowsForms.PlotView pvCircle;
        private CustomPanel panelBarParent;
        private OxyPlot.WindowsForms.PlotView pvBar;
        private CustomPanel panelZaikoParent;
        private OxyPlot.WindowsForms.PlotView pvZaiko;
        private CustomPanel panelRdoParent;
        private System.Windows.Forms.RadioButton rdoCnt;
        private System.Windows.Forms.RadioButton rdoSum;
    }
}
