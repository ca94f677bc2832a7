using Bravevio.Core.Forms.Contents;
using System;
using System.Windows.Forms;
using Bravevio.Core.Logging;
using System.Collections.Generic;
using Bravevio.Core.Forms.Controls;
using System.Drawing;

namespace Bravevio.CsvViewer.Forms.Contents.Main
{
    public partial class Fm_Main : FormBase
    {
        /// <summary>
        /// Nearly every control sends DragDrop and DragEnter to the form's handlers, so drops work
        /// anywhere.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_Main));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel44 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelSecondParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.panelSecondOption = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.clbCondition2 = new Bravevio.Core.Forms.Controls.CustomCheckedListBox();
            this.cmsCondition = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.全チェックONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全チェックOFFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customPanel10 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.lblCond2 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panelFirstParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.panelFirstOption = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.lbCondition1 = new Bravevio.Core.Forms.Controls.CustomListBox();
            this.clbCondition1 = new Bravevio.Core.Forms.Controls.CustomCheckedListBox();
            this.customPanel9 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.lblCond1 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.panelButtonParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.customPanel4 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.buttonSearch = new Bravevio.Core.Forms.Controls.CustomButton();
            this.buttonFilter = new Bravevio.Core.Forms.Controls.CustomButton();
            this.tabConCSV = new System.Windows.Forms.TabControl();
            this.tabSearch = new System.Windows.Forms.TabPage();
            this.panelAggreParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.customPanel5 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.dgvCalcResult = new System.Windows.Forms.DataGridView();
            this.cmsDGVCopy = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_SelectColumnCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_SelectRowCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_AllCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSummary = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.customLabel5 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.cmbSummary = new Bravevio.Core.Forms.Controls.CustomComboBox();
            this.customLabel3 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.panelGraphBtnParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.customPanel7 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.buttonGraph = new Bravevio.Core.Forms.Controls.CustomButton();
            this.buttonHistogram = new Bravevio.Core.Forms.Controls.CustomButton();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.panelResultParent = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.customPanel2 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.dgvSearchResult = new System.Windows.Forms.DataGridView();
            this.customPanel6 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.customPanel8 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.rdoModeRow = new System.Windows.Forms.RadioButton();
            this.rdoModeCol = new System.Windows.Forms.RadioButton();
            this.customLabel4 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.customPanel1 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.rdoBackColorStripe = new System.Windows.Forms.RadioButton();
            this.rdoBackColorJudge = new System.Windows.Forms.RadioButton();
            this.customLabel1 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.customLabel2 = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.buttonNarrow = new Bravevio.Core.Forms.Controls.CustomButton();
            this.customPanel3 = new Bravevio.Core.Forms.Controls.CustomPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lblInputInfo = new Bravevio.Core.Forms.Controls.CustomLabel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssi_Now = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_dataCounter = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer_Now = new System.Windows.Forms.Timer(this.components);
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.iml_csv = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel44.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelSecondParent.SuspendLayout();
            this.panelSecondOption.SuspendLayout();
            this.cmsCondition.SuspendLayout();
            this.panelFirstParent.SuspendLayout();
            this.panelFirstOption.SuspendLayout();
            this.panelButtonParent.SuspendLayout();
            this.customPanel4.SuspendLayout();
            this.tabConCSV.SuspendLayout();
            this.tabSearch.SuspendLayout();
            this.panelAggreParent.SuspendLayout();
            this.customPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalcResult)).BeginInit();
            this.cmsDGVCopy.SuspendLayout();
            this.panelSummary.SuspendLayout();
            this.panelGraphBtnParent.SuspendLayout();
            this.customPanel7.SuspendLayout();
            this.panelResultParent.SuspendLayout();
            this.customPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).BeginInit();
            this.customPanel6.SuspendLayout();
            this.customPanel8.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.customPanel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AllowDrop = true;
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.statusStrip1);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1111, 748);
            this.panel1.TabIndex = 2;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.panel44);
            this.panel6.Controls.Add(this.customPanel3);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 45);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1111, 670);
            this.panel6.TabIndex = 4;
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.splitContainer1);
            this.panel44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel44.Location = new System.Drawing.Point(0, 36);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(1111, 634);
            this.panel44.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.AllowDrop = true;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Panel1.Controls.Add(this.panelSecondParent);
            this.splitContainer1.Panel1.Controls.Add(this.splitter1);
            this.splitContainer1.Panel1.Controls.Add(this.panelFirstParent);
            this.splitContainer1.Panel1.Controls.Add(this.panelButtonParent);
            this.splitContainer1.Panel1MinSize = 250;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabConCSV);
            this.splitContainer1.Size = new System.Drawing.Size(1111, 634);
            this.splitContainer1.SplitterDistance = 264;
            this.splitContainer1.SplitterWidth = 7;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            this.splitContainer1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.splitContainer1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panelSecondParent
            // 
            this.panelSecondParent.AllowDrop = true;
            this.panelSecondParent.BorderColor = System.Drawing.SystemColors.Highlight;
            this.panelSecondParent.Controls.Add(this.panelSecondOption);
            this.panelSecondParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSecondParent.Location = new System.Drawing.Point(0, 180);
            this.panelSecondParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondParent.Name = "panelSecondParent";
            this.panelSecondParent.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.panelSecondParent.Size = new System.Drawing.Size(264, 357);
            this.panelSecondParent.TabIndex = 2;
            this.panelSecondParent.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panelSecondParent.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panelSecondOption
            // 
            this.panelSecondOption.AllowDrop = true;
            this.panelSecondOption.BorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelSecondOption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSecondOption.Controls.Add(this.clbCondition2);
            this.panelSecondOption.Controls.Add(this.customPanel10);
            this.panelSecondOption.Controls.Add(this.lblCond2);
            this.panelSecondOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSecondOption.Location = new System.Drawing.Point(5, 5);
            this.panelSecondOption.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondOption.Name = "panelSecondOption";
            this.panelSecondOption.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.panelSecondOption.Size = new System.Drawing.Size(254, 352);
            this.panelSecondOption.TabIndex = 0;
            this.panelSecondOption.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panelSecondOption.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // clbCondition2
            // 
            this.clbCondition2.AllowDrop = true;
            this.clbCondition2.CheckOnClick = true;
            this.clbCondition2.ContextMenuStrip = this.cmsCondition;
            this.clbCondition2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbCondition2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.clbCondition2.FormattingEnabled = true;
            this.clbCondition2.Location = new System.Drawing.Point(10, 33);
            this.clbCondition2.Name = "clbCondition2";
            this.clbCondition2.Size = new System.Drawing.Size(234, 314);
            this.clbCondition2.TabIndex = 1;
            this.clbCondition2.TabStop = false;
            this.clbCondition2.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCondition2_ItemCheck);
            this.clbCondition2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.clbCondition2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // cmsCondition
            // 
            this.cmsCondition.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.全チェックONToolStripMenuItem,
            this.全チェックOFFToolStripMenuItem});
            this.cmsCondition.Name = "contextMenuCond1";
            this.cmsCondition.Size = new System.Drawing.Size(141, 48);
            this.cmsCondition.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuCondition_Opening);
            // 
            // 全チェックONToolStripMenuItem
            // 
            this.全チェックONToolStripMenuItem.Name = "全チェックONToolStripMenuItem";
            this.全チェックONToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.全チェックONToolStripMenuItem.Text = "全チェックON";
            this.全チェックONToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_AllCheckON_Click);
            // 
            // 全チェックOFFToolStripMenuItem
            // 
            this.全チェックOFFToolStripMenuItem.Name = "全チェックOFFToolStripMenuItem";
            this.全チェックOFFToolStripMenuItem.Size = new System.Drawing.Size(140, 22);
            this.全チェックOFFToolStripMenuItem.Text = "全チェックOFF";
            this.全チェックOFFToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_AllCheckOFF_Click);
            // 
            // customPanel10
            // 
            this.customPanel10.AllowDrop = true;
            this.customPanel10.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel10.Location = new System.Drawing.Point(10, 28);
            this.customPanel10.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel10.Name = "customPanel10";
            this.customPanel10.Size = new System.Drawing.Size(234, 5);
            this.customPanel10.TabIndex = 11;
            // 
            // lblCond2
            // 
            this.lblCond2.AllowDrop = true;
            this.lblCond2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(85)))), ((int)(((byte)(151)))));
            this.lblCond2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCond2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCond2.ForeColor = System.Drawing.Color.White;
            this.lblCond2.Location = new System.Drawing.Point(10, 10);
            this.lblCond2.Margin = new System.Windows.Forms.Padding(0);
            this.lblCond2.Name = "lblCond2";
            this.lblCond2.Size = new System.Drawing.Size(234, 18);
            this.lblCond2.TabIndex = 8;
            this.lblCond2.Text = "検索条件２";
            this.lblCond2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.lblCond2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Control;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 173);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(264, 7);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.splitter1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panelFirstParent
            // 
            this.panelFirstParent.AllowDrop = true;
            this.panelFirstParent.BorderColor = System.Drawing.SystemColors.Highlight;
            this.panelFirstParent.Controls.Add(this.panelFirstOption);
            this.panelFirstParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFirstParent.Location = new System.Drawing.Point(0, 0);
            this.panelFirstParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelFirstParent.Name = "panelFirstParent";
            this.panelFirstParent.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.panelFirstParent.Size = new System.Drawing.Size(264, 173);
            this.panelFirstParent.TabIndex = 0;
            this.panelFirstParent.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panelFirstParent.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panelFirstOption
            // 
            this.panelFirstOption.AllowDrop = true;
            this.panelFirstOption.BorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.panelFirstOption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelFirstOption.Controls.Add(this.lbCondition1);
            this.panelFirstOption.Controls.Add(this.clbCondition1);
            this.panelFirstOption.Controls.Add(this.customPanel9);
            this.panelFirstOption.Controls.Add(this.lblCond1);
            this.panelFirstOption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFirstOption.Location = new System.Drawing.Point(5, 0);
            this.panelFirstOption.Margin = new System.Windows.Forms.Padding(0);
            this.panelFirstOption.Name = "panelFirstOption";
            this.panelFirstOption.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.panelFirstOption.Size = new System.Drawing.Size(254, 168);
            this.panelFirstOption.TabIndex = 0;
            this.panelFirstOption.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panelFirstOption.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // lbCondition1
            // 
            this.lbCondition1.AllowDrop = true;
            this.lbCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCondition1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbCondition1.FormattingEnabled = true;
            this.lbCondition1.ItemHeight = 17;
            this.lbCondition1.Location = new System.Drawing.Point(10, 33);
            this.lbCondition1.Margin = new System.Windows.Forms.Padding(0);
            this.lbCondition1.Name = "lbCondition1";
            this.lbCondition1.Size = new System.Drawing.Size(234, 130);
            this.lbCondition1.TabIndex = 9;
            this.lbCondition1.Visible = false;
            this.lbCondition1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbCondition1_DrawItem);
            this.lbCondition1.SelectedIndexChanged += new System.EventHandler(this.lbCondition1_SelectedIndexChanged);
            this.lbCondition1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.lbCondition1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // clbCondition1
            // 
            this.clbCondition1.AllowDrop = true;
            this.clbCondition1.CheckOnClick = true;
            this.clbCondition1.ContextMenuStrip = this.cmsCondition;
            this.clbCondition1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbCondition1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.clbCondition1.FormattingEnabled = true;
            this.clbCondition1.Location = new System.Drawing.Point(10, 33);
            this.clbCondition1.Name = "clbCondition1";
            this.clbCondition1.Size = new System.Drawing.Size(234, 130);
            this.clbCondition1.TabIndex = 8;
            this.clbCondition1.TabStop = false;
            this.clbCondition1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbCondition1_ItemCheck);
            this.clbCondition1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.clbCondition1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // customPanel9
            // 
            this.customPanel9.AllowDrop = true;
            this.customPanel9.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel9.Location = new System.Drawing.Point(10, 28);
            this.customPanel9.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel9.Name = "customPanel9";
            this.customPanel9.Size = new System.Drawing.Size(234, 5);
            this.customPanel9.TabIndex = 10;
            this.customPanel9.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customPanel9.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // lblCond1
            // 
            this.lblCond1.AllowDrop = true;
            this.lblCond1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(85)))), ((int)(((byte)(151)))));
            this.lblCond1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCond1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCond1.ForeColor = System.Drawing.Color.White;
            this.lblCond1.Location = new System.Drawing.Point(10, 10);
            this.lblCond1.Margin = new System.Windows.Forms.Padding(0);
            this.lblCond1.Name = "lblCond1";
            this.lblCond1.Size = new System.Drawing.Size(234, 18);
            this.lblCond1.TabIndex = 7;
            this.lblCond1.Text = "検索条件１";
            this.lblCond1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.lblCond1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panelButtonParent
            // 
            this.panelButtonParent.AllowDrop = true;
            this.panelButtonParent.BorderColor = System.Drawing.SystemColors.Highlight;
            this.panelButtonParent.Controls.Add(this.customPanel4);
            this.panelButtonParent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonParent.Location = new System.Drawing.Point(0, 537);
            this.panelButtonParent.Margin = new System.Windows.Forms.Padding(5);
            this.panelButtonParent.Name = "panelButtonParent";
            this.panelButtonParent.Padding = new System.Windows.Forms.Padding(5);
            this.panelButtonParent.Size = new System.Drawing.Size(264, 97);
            this.panelButtonParent.TabIndex = 3;
            this.panelButtonParent.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panelButtonParent.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // customPanel4
            // 
            this.customPanel4.AllowDrop = true;
            this.customPanel4.BorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.customPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel4.Controls.Add(this.buttonSearch);
            this.customPanel4.Controls.Add(this.buttonFilter);
            this.customPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel4.Location = new System.Drawing.Point(5, 5);
            this.customPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel4.MaximumSize = new System.Drawing.Size(0, 87);
            this.customPanel4.Name = "customPanel4";
            this.customPanel4.Size = new System.Drawing.Size(254, 87);
            this.customPanel4.TabIndex = 0;
            this.customPanel4.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customPanel4.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // buttonSearch
            // 
            this.buttonSearch.AllowDrop = true;
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonSearch.IsSelected = false;
            this.buttonSearch.IsSwitch = false;
            this.buttonSearch.Location = new System.Drawing.Point(10, 50);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(0);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(234, 30);
            this.buttonSearch.TabIndex = 3;
            this.buttonSearch.TabStop = false;
            this.buttonSearch.Text = "検索";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            this.buttonSearch.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.buttonSearch.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // buttonFilter
            // 
            this.buttonFilter.AllowDrop = true;
            this.buttonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFilter.IsSelected = false;
            this.buttonFilter.IsSwitch = false;
            this.buttonFilter.Location = new System.Drawing.Point(10, 9);
            this.buttonFilter.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFilter.Name = "buttonFilter";
            this.buttonFilter.Size = new System.Drawing.Size(234, 30);
            this.buttonFilter.TabIndex = 2;
            this.buttonFilter.TabStop = false;
            this.buttonFilter.Text = "検索条件３（条件付きフィルタ）";
            this.buttonFilter.UseVisualStyleBackColor = true;
            this.buttonFilter.Click += new System.EventHandler(this.buttonFilter_Click);
            this.buttonFilter.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.buttonFilter.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // tabConCSV
            // 
            this.tabConCSV.AllowDrop = true;
            this.tabConCSV.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabConCSV.Controls.Add(this.tabSearch);
            this.tabConCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabConCSV.Location = new System.Drawing.Point(0, 0);
            this.tabConCSV.Name = "tabConCSV";
            this.tabConCSV.SelectedIndex = 0;
            this.tabConCSV.Size = new System.Drawing.Size(840, 634);
            this.tabConCSV.TabIndex = 4;
            this.tabConCSV.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.tabConCSV.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // tabSearch
            // 
            this.tabSearch.BackColor = System.Drawing.Color.Transparent;
            this.tabSearch.Controls.Add(this.panelAggreParent);
            this.tabSearch.Controls.Add(this.panelGraphBtnParent);
            this.tabSearch.Controls.Add(this.splitter3);
            this.tabSearch.Controls.Add(this.panelResultParent);
            this.tabSearch.Location = new System.Drawing.Point(4, 30);
            this.tabSearch.Margin = new System.Windows.Forms.Padding(0);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.Size = new System.Drawing.Size(832, 600);
            this.tabSearch.TabIndex = 0;
            this.tabSearch.Text = "検索結果";
            // 
            // panelAggreParent
            // 
            this.panelAggreParent.BorderColor = System.Drawing.SystemColors.Highlight;
            this.panelAggreParent.Controls.Add(this.customPanel5);
            this.panelAggreParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAggreParent.Location = new System.Drawing.Point(0, 357);
            this.panelAggreParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelAggreParent.Name = "panelAggreParent";
            this.panelAggreParent.Size = new System.Drawing.Size(832, 193);
            this.panelAggreParent.TabIndex = 3;
            // 
            // customPanel5
            // 
            this.customPanel5.AllowDrop = true;
            this.customPanel5.AutoScroll = true;
            this.customPanel5.AutoSize = true;
            this.customPanel5.BorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.customPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel5.Controls.Add(this.dgvCalcResult);
            this.customPanel5.Controls.Add(this.panelSummary);
            this.customPanel5.Controls.Add(this.customLabel3);
            this.customPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel5.Location = new System.Drawing.Point(0, 0);
            this.customPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel5.Name = "customPanel5";
            this.customPanel5.Padding = new System.Windows.Forms.Padding(10);
            this.customPanel5.Size = new System.Drawing.Size(832, 193);
            this.customPanel5.TabIndex = 0;
            this.customPanel5.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customPanel5.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // dgvCalcResult
            // 
            this.dgvCalcResult.AllowDrop = true;
            this.dgvCalcResult.AllowUserToAddRows = false;
            this.dgvCalcResult.AllowUserToDeleteRows = false;
            this.dgvCalcResult.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCalcResult.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCalcResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCalcResult.ContextMenuStrip = this.cmsDGVCopy;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightYellow;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCalcResult.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCalcResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCalcResult.EnableHeadersVisualStyles = false;
            this.dgvCalcResult.Location = new System.Drawing.Point(10, 63);
            this.dgvCalcResult.Name = "dgvCalcResult";
            this.dgvCalcResult.RowHeadersVisible = false;
            this.dgvCalcResult.RowTemplate.Height = 21;
            this.dgvCalcResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCalcResult.Size = new System.Drawing.Size(812, 120);
            this.dgvCalcResult.TabIndex = 6;
            this.dgvCalcResult.TabStop = false;
            this.dgvCalcResult.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvCalcResult.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.dgvCalcResult.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // cmsDGVCopy
            // 
            this.cmsDGVCopy.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_SelectColumnCopy,
            this.ToolStripMenuItem_SelectRowCopy,
            this.ToolStripMenuItem_AllCopy});
            this.cmsDGVCopy.Name = "cmsSearchResult";
            this.cmsDGVCopy.Size = new System.Drawing.Size(145, 70);
            this.cmsDGVCopy.Opening += new System.ComponentModel.CancelEventHandler(this.cmsSearchResult_Opening);
            // 
            // ToolStripMenuItem_SelectColumnCopy
            // 
            this.ToolStripMenuItem_SelectColumnCopy.Name = "ToolStripMenuItem_SelectColumnCopy";
            this.ToolStripMenuItem_SelectColumnCopy.Size = new System.Drawing.Size(144, 22);
            this.ToolStripMenuItem_SelectColumnCopy.Text = "選択列をコピー";
            this.ToolStripMenuItem_SelectColumnCopy.Click += new System.EventHandler(this.ToolStripMenuItem_SelectCopy_Click);
            // 
            // ToolStripMenuItem_SelectRowCopy
            // 
            this.ToolStripMenuItem_SelectRowCopy.Name = "ToolStripMenuItem_SelectRowCopy";
            this.ToolStripMenuItem_SelectRowCopy.Size = new System.Drawing.Size(144, 22);
            this.ToolStripMenuItem_SelectRowCopy.Text = "選択行をコピー";
            this.ToolStripMenuItem_SelectRowCopy.Click += new System.EventHandler(this.ToolStripMenuItem_SelectCopy_Click);
            // 
            // ToolStripMenuItem_AllCopy
            // 
            this.ToolStripMenuItem_AllCopy.Name = "ToolStripMenuItem_AllCopy";
            this.ToolStripMenuItem_AllCopy.Size = new System.Drawing.Size(144, 22);
            this.ToolStripMenuItem_AllCopy.Text = "表全体をコピー";
            this.ToolStripMenuItem_AllCopy.Click += new System.EventHandler(this.ToolStripMenuItem_AllCopy_Click);
            // 
            // panelSummary
            // 
            this.panelSummary.AllowDrop = true;
            this.panelSummary.BorderColor = System.Drawing.SystemColors.Control;
            this.panelSummary.Controls.Add(this.customLabel5);
            this.panelSummary.Controls.Add(this.cmbSummary);
            this.panelSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSummary.Location = new System.Drawing.Point(10, 28);
            this.panelSummary.Margin = new System.Windows.Forms.Padding(0);
            this.panelSummary.Name = "panelSummary";
            this.panelSummary.Padding = new System.Windows.Forms.Padding(10);
            this.panelSummary.Size = new System.Drawing.Size(812, 35);
            this.panelSummary.TabIndex = 12;
            this.panelSummary.Visible = false;
            // 
            // customLabel5
            // 
            this.customLabel5.AllowDrop = true;
            this.customLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.customLabel5.AutoSize = true;
            this.customLabel5.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customLabel5.Location = new System.Drawing.Point(10, 10);
            this.customLabel5.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.customLabel5.Name = "customLabel5";
            this.customLabel5.Size = new System.Drawing.Size(56, 18);
            this.customLabel5.TabIndex = 10;
            this.customLabel5.Text = "集計単位";
            // 
            // cmbSummary
            // 
            this.cmbSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbSummary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSummary.FormattingEnabled = true;
            this.cmbSummary.Location = new System.Drawing.Point(66, 6);
            this.cmbSummary.Margin = new System.Windows.Forms.Padding(0);
            this.cmbSummary.Name = "cmbSummary";
            this.cmbSummary.Size = new System.Drawing.Size(207, 26);
            this.cmbSummary.TabIndex = 0;
            this.cmbSummary.SelectionChangeCommitted += new System.EventHandler(this.cmbSummary_SelectionChangeCommitted);
            // 
            // customLabel3
            // 
            this.customLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(85)))), ((int)(((byte)(151)))));
            this.customLabel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.customLabel3.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customLabel3.ForeColor = System.Drawing.Color.White;
            this.customLabel3.Location = new System.Drawing.Point(10, 10);
            this.customLabel3.Margin = new System.Windows.Forms.Padding(0);
            this.customLabel3.Name = "customLabel3";
            this.customLabel3.Size = new System.Drawing.Size(812, 18);
            this.customLabel3.TabIndex = 1;
            this.customLabel3.Text = "集計結果";
            this.customLabel3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customLabel3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panelGraphBtnParent
            // 
            this.panelGraphBtnParent.AllowDrop = true;
            this.panelGraphBtnParent.BorderColor = System.Drawing.SystemColors.Control;
            this.panelGraphBtnParent.Controls.Add(this.customPanel7);
            this.panelGraphBtnParent.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelGraphBtnParent.Location = new System.Drawing.Point(0, 550);
            this.panelGraphBtnParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelGraphBtnParent.MaximumSize = new System.Drawing.Size(0, 54);
            this.panelGraphBtnParent.Name = "panelGraphBtnParent";
            this.panelGraphBtnParent.Padding = new System.Windows.Forms.Padding(0, 5, 0, 1);
            this.panelGraphBtnParent.Size = new System.Drawing.Size(832, 50);
            this.panelGraphBtnParent.TabIndex = 7;
            this.panelGraphBtnParent.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panelGraphBtnParent.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // customPanel7
            // 
            this.customPanel7.AllowDrop = true;
            this.customPanel7.BorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.customPanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel7.Controls.Add(this.buttonGraph);
            this.customPanel7.Controls.Add(this.buttonHistogram);
            this.customPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel7.Location = new System.Drawing.Point(0, 5);
            this.customPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel7.MaximumSize = new System.Drawing.Size(0, 50);
            this.customPanel7.MinimumSize = new System.Drawing.Size(0, 40);
            this.customPanel7.Name = "customPanel7";
            this.customPanel7.Padding = new System.Windows.Forms.Padding(5, 5, 5, 0);
            this.customPanel7.Size = new System.Drawing.Size(832, 44);
            this.customPanel7.TabIndex = 0;
            this.customPanel7.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customPanel7.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // buttonGraph
            // 
            this.buttonGraph.AllowDrop = true;
            this.buttonGraph.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGraph.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonGraph.IsSelected = false;
            this.buttonGraph.IsSwitch = false;
            this.buttonGraph.Location = new System.Drawing.Point(732, 7);
            this.buttonGraph.Margin = new System.Windows.Forms.Padding(0);
            this.buttonGraph.Name = "buttonGraph";
            this.buttonGraph.Size = new System.Drawing.Size(90, 30);
            this.buttonGraph.TabIndex = 4;
            this.buttonGraph.TabStop = false;
            this.buttonGraph.Text = "折れ線 / 円";
            this.buttonGraph.UseVisualStyleBackColor = true;
            this.buttonGraph.Click += new System.EventHandler(this.buttonGraph_Click);
            this.buttonGraph.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.buttonGraph.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // buttonHistogram
            // 
            this.buttonHistogram.AllowDrop = true;
            this.buttonHistogram.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonHistogram.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHistogram.IsSelected = false;
            this.buttonHistogram.IsSwitch = false;
            this.buttonHistogram.Location = new System.Drawing.Point(632, 7);
            this.buttonHistogram.Margin = new System.Windows.Forms.Padding(5);
            this.buttonHistogram.Name = "buttonHistogram";
            this.buttonHistogram.Size = new System.Drawing.Size(90, 30);
            this.buttonHistogram.TabIndex = 7;
            this.buttonHistogram.TabStop = false;
            this.buttonHistogram.Text = "ヒスト / 棒";
            this.buttonHistogram.UseVisualStyleBackColor = true;
            this.buttonHistogram.Click += new System.EventHandler(this.buttonHistogram_Click);
            this.buttonHistogram.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.buttonHistogram.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // splitter3
            // 
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter3.Location = new System.Drawing.Point(0, 350);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(832, 7);
            this.splitter3.TabIndex = 2;
            this.splitter3.TabStop = false;
            this.splitter3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter3_splitterMoved);
            this.splitter3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.splitter3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panelResultParent
            // 
            this.panelResultParent.BorderColor = System.Drawing.SystemColors.Highlight;
            this.panelResultParent.Controls.Add(this.customPanel2);
            this.panelResultParent.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelResultParent.Location = new System.Drawing.Point(0, 0);
            this.panelResultParent.Margin = new System.Windows.Forms.Padding(0);
            this.panelResultParent.Name = "panelResultParent";
            this.panelResultParent.Size = new System.Drawing.Size(832, 350);
            this.panelResultParent.TabIndex = 1;
            // 
            // customPanel2
            // 
            this.customPanel2.AllowDrop = true;
            this.customPanel2.AutoScroll = true;
            this.customPanel2.BorderColor = System.Drawing.SystemColors.MenuHighlight;
            this.customPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel2.Controls.Add(this.dgvSearchResult);
            this.customPanel2.Controls.Add(this.customPanel6);
            this.customPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customPanel2.Location = new System.Drawing.Point(0, 0);
            this.customPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel2.Name = "customPanel2";
            this.customPanel2.Padding = new System.Windows.Forms.Padding(10);
            this.customPanel2.Size = new System.Drawing.Size(832, 350);
            this.customPanel2.TabIndex = 0;
            this.customPanel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customPanel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // dgvSearchResult
            // 
            this.dgvSearchResult.AllowDrop = true;
            this.dgvSearchResult.AllowUserToAddRows = false;
            this.dgvSearchResult.AllowUserToDeleteRows = false;
            this.dgvSearchResult.AllowUserToResizeRows = false;
            this.dgvSearchResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearchResult.ContextMenuStrip = this.cmsDGVCopy;
            this.dgvSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSearchResult.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSearchResult.Location = new System.Drawing.Point(10, 62);
            this.dgvSearchResult.Margin = new System.Windows.Forms.Padding(0);
            this.dgvSearchResult.Name = "dgvSearchResult";
            this.dgvSearchResult.ReadOnly = true;
            this.dgvSearchResult.RowHeadersVisible = false;
            this.dgvSearchResult.RowTemplate.Height = 21;
            this.dgvSearchResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSearchResult.Size = new System.Drawing.Size(812, 278);
            this.dgvSearchResult.TabIndex = 5;
            this.dgvSearchResult.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgv_CellFormatting);
            this.dgvSearchResult.SelectionChanged += new System.EventHandler(this.dgvSearchResult_SelectionChanged);
            this.dgvSearchResult.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.dgvSearchResult.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            this.dgvSearchResult.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvSearchResult_MouseUp);
            // 
            // customPanel6
            // 
            this.customPanel6.AutoSize = true;
            this.customPanel6.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel6.Controls.Add(this.customPanel8);
            this.customPanel6.Controls.Add(this.customPanel1);
            this.customPanel6.Controls.Add(this.customLabel2);
            this.customPanel6.Controls.Add(this.buttonNarrow);
            this.customPanel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel6.Location = new System.Drawing.Point(10, 10);
            this.customPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel6.MaximumSize = new System.Drawing.Size(0, 52);
            this.customPanel6.MinimumSize = new System.Drawing.Size(0, 52);
            this.customPanel6.Name = "customPanel6";
            this.customPanel6.Size = new System.Drawing.Size(812, 52);
            this.customPanel6.TabIndex = 7;
            // 
            // customPanel8
            // 
            this.customPanel8.AllowDrop = true;
            this.customPanel8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customPanel8.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel8.Controls.Add(this.rdoModeRow);
            this.customPanel8.Controls.Add(this.rdoModeCol);
            this.customPanel8.Controls.Add(this.customLabel4);
            this.customPanel8.Location = new System.Drawing.Point(337, 21);
            this.customPanel8.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel8.Name = "customPanel8";
            this.customPanel8.Size = new System.Drawing.Size(157, 29);
            this.customPanel8.TabIndex = 10;
            // 
            // rdoModeRow
            // 
            this.rdoModeRow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoModeRow.AutoSize = true;
            this.rdoModeRow.Location = new System.Drawing.Point(116, 5);
            this.rdoModeRow.Name = "rdoModeRow";
            this.rdoModeRow.Size = new System.Drawing.Size(38, 22);
            this.rdoModeRow.TabIndex = 11;
            this.rdoModeRow.Text = "行";
            this.rdoModeRow.UseVisualStyleBackColor = true;
            this.rdoModeRow.CheckedChanged += new System.EventHandler(this.rdoSelectMode_CheckedChanged);
            // 
            // rdoModeCol
            // 
            this.rdoModeCol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoModeCol.AutoSize = true;
            this.rdoModeCol.Checked = true;
            this.rdoModeCol.Location = new System.Drawing.Point(80, 5);
            this.rdoModeCol.Name = "rdoModeCol";
            this.rdoModeCol.Size = new System.Drawing.Size(38, 22);
            this.rdoModeCol.TabIndex = 10;
            this.rdoModeCol.TabStop = true;
            this.rdoModeCol.Text = "列";
            this.rdoModeCol.UseVisualStyleBackColor = true;
            this.rdoModeCol.CheckedChanged += new System.EventHandler(this.rdoSelectMode_CheckedChanged);
            // 
            // customLabel4
            // 
            this.customLabel4.AllowDrop = true;
            this.customLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.customLabel4.AutoSize = true;
            this.customLabel4.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customLabel4.Location = new System.Drawing.Point(9, 7);
            this.customLabel4.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.customLabel4.Name = "customLabel4";
            this.customLabel4.Size = new System.Drawing.Size(68, 18);
            this.customLabel4.TabIndex = 9;
            this.customLabel4.Text = "選択モード";
            // 
            // customPanel1
            // 
            this.customPanel1.AllowDrop = true;
            this.customPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.customPanel1.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel1.Controls.Add(this.rdoBackColorStripe);
            this.customPanel1.Controls.Add(this.rdoBackColorJudge);
            this.customPanel1.Controls.Add(this.customLabel1);
            this.customPanel1.Location = new System.Drawing.Point(501, 21);
            this.customPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new System.Drawing.Size(220, 29);
            this.customPanel1.TabIndex = 9;
            // 
            // rdoBackColorStripe
            // 
            this.rdoBackColorStripe.AllowDrop = true;
            this.rdoBackColorStripe.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoBackColorStripe.AutoSize = true;
            this.rdoBackColorStripe.Checked = true;
            this.rdoBackColorStripe.Location = new System.Drawing.Point(61, 5);
            this.rdoBackColorStripe.Name = "rdoBackColorStripe";
            this.rdoBackColorStripe.Size = new System.Drawing.Size(86, 22);
            this.rdoBackColorStripe.TabIndex = 11;
            this.rdoBackColorStripe.TabStop = true;
            this.rdoBackColorStripe.Text = "ストライプ";
            this.rdoBackColorStripe.UseVisualStyleBackColor = true;
            this.rdoBackColorStripe.CheckedChanged += new System.EventHandler(this.rdoBackColorStripe_CheckedChanged);
            this.rdoBackColorStripe.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.rdoBackColorStripe.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // rdoBackColorJudge
            // 
            this.rdoBackColorJudge.AllowDrop = true;
            this.rdoBackColorJudge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rdoBackColorJudge.AutoSize = true;
            this.rdoBackColorJudge.Location = new System.Drawing.Point(147, 5);
            this.rdoBackColorJudge.Name = "rdoBackColorJudge";
            this.rdoBackColorJudge.Size = new System.Drawing.Size(74, 22);
            this.rdoBackColorJudge.TabIndex = 10;
            this.rdoBackColorJudge.Text = "判定結果";
            this.rdoBackColorJudge.UseVisualStyleBackColor = true;
            this.rdoBackColorJudge.CheckedChanged += new System.EventHandler(this.rdoBackColorJudge_CheckedChanged);
            this.rdoBackColorJudge.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.rdoBackColorJudge.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // customLabel1
            // 
            this.customLabel1.AllowDrop = true;
            this.customLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.customLabel1.AutoSize = true;
            this.customLabel1.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customLabel1.Location = new System.Drawing.Point(8, 7);
            this.customLabel1.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.customLabel1.Name = "customLabel1";
            this.customLabel1.Size = new System.Drawing.Size(44, 18);
            this.customLabel1.TabIndex = 9;
            this.customLabel1.Text = "背景色";
            this.customLabel1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customLabel1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // customLabel2
            // 
            this.customLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(85)))), ((int)(((byte)(151)))));
            this.customLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.customLabel2.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.customLabel2.ForeColor = System.Drawing.Color.White;
            this.customLabel2.Location = new System.Drawing.Point(0, 0);
            this.customLabel2.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.customLabel2.Name = "customLabel2";
            this.customLabel2.Size = new System.Drawing.Size(812, 18);
            this.customLabel2.TabIndex = 6;
            this.customLabel2.Text = "検索結果";
            this.customLabel2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customLabel2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // buttonNarrow
            // 
            this.buttonNarrow.AllowDrop = true;
            this.buttonNarrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNarrow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonNarrow.Enabled = false;
            this.buttonNarrow.IsSelected = false;
            this.buttonNarrow.IsSwitch = false;
            this.buttonNarrow.Location = new System.Drawing.Point(722, 20);
            this.buttonNarrow.Margin = new System.Windows.Forms.Padding(0);
            this.buttonNarrow.Name = "buttonNarrow";
            this.buttonNarrow.Size = new System.Drawing.Size(90, 30);
            this.buttonNarrow.TabIndex = 4;
            this.buttonNarrow.TabStop = false;
            this.buttonNarrow.Text = "絞り込み";
            this.buttonNarrow.UseVisualStyleBackColor = true;
            this.buttonNarrow.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.buttonNarrow.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // customPanel3
            // 
            this.customPanel3.AllowDrop = true;
            this.customPanel3.BackColor = System.Drawing.Color.Transparent;
            this.customPanel3.BorderColor = System.Drawing.SystemColors.Control;
            this.customPanel3.Controls.Add(this.panel5);
            this.customPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.customPanel3.Location = new System.Drawing.Point(0, 0);
            this.customPanel3.Margin = new System.Windows.Forms.Padding(5);
            this.customPanel3.Name = "customPanel3";
            this.customPanel3.Padding = new System.Windows.Forms.Padding(5);
            this.customPanel3.Size = new System.Drawing.Size(1111, 36);
            this.customPanel3.TabIndex = 3;
            this.customPanel3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.customPanel3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panel5
            // 
            this.panel5.AllowDrop = true;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.lblInputInfo);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(5, 5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1101, 26);
            this.panel5.TabIndex = 11;
            this.panel5.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panel5.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // lblInputInfo
            // 
            this.lblInputInfo.AutoSize = true;
            this.lblInputInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblInputInfo.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInputInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(132)))), ((int)(((byte)(239)))));
            this.lblInputInfo.Location = new System.Drawing.Point(0, 0);
            this.lblInputInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lblInputInfo.Name = "lblInputInfo";
            this.lblInputInfo.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.lblInputInfo.Size = new System.Drawing.Size(275, 24);
            this.lblInputInfo.TabIndex = 11;
            this.lblInputInfo.Text = "対象ファイルをドラッグ＆ドロップしてください";
            this.lblInputInfo.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.lblInputInfo.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panel7
            // 
            this.panel7.AllowDrop = true;
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(0, 715);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1111, 10);
            this.panel7.TabIndex = 5;
            this.panel7.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panel7.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AllowDrop = true;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssi_Now,
            this.tssl_dataCounter});
            this.statusStrip1.Location = new System.Drawing.Point(0, 725);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1111, 23);
            this.statusStrip1.TabIndex = 6;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.statusStrip1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // tssi_Now
            // 
            this.tssi_Now.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tssi_Now.Name = "tssi_Now";
            this.tssi_Now.Size = new System.Drawing.Size(140, 18);
            this.tssi_Now.Text = "yyyy/mm/dd hh:mi:ss";
            // 
            // tssl_dataCounter
            // 
            this.tssl_dataCounter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tssl_dataCounter.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tssl_dataCounter.Name = "tssl_dataCounter";
            this.tssl_dataCounter.Size = new System.Drawing.Size(956, 18);
            this.tssl_dataCounter.Spring = true;
            this.tssl_dataCounter.Text = "[件]";
            this.tssl_dataCounter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tssl_dataCounter.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            // 
            // panel2
            // 
            this.panel2.AllowDrop = true;
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1111, 45);
            this.panel2.TabIndex = 2;
            // 
            // panel4
            // 
            this.panel4.AllowDrop = true;
            this.panel4.BackColor = System.Drawing.Color.RoyalBlue;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 41);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1111, 5);
            this.panel4.TabIndex = 1;
            this.panel4.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panel4.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // panel3
            // 
            this.panel3.AllowDrop = true;
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.pictureBox1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1111, 41);
            this.panel3.TabIndex = 0;
            this.panel3.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.panel3.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(1008, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pictureBox2.Size = new System.Drawing.Size(103, 41);
            this.pictureBox2.TabIndex = 3;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.pictureBox2.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(640, 41);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.pictureBox1.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            // 
            // timer_Now
            // 
            this.timer_Now.Enabled = true;
            this.timer_Now.Interval = 1000;
            this.timer_Now.Tick += new System.EventHandler(this.timer_Now_Tick);
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.Location = new System.Drawing.Point(10, 38);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowTemplate.Height = 21;
            this.dataGridView2.Size = new System.Drawing.Size(813, 99);
            this.dataGridView2.TabIndex = 2;
            // 
            // iml_csv
            // 
            this.iml_csv.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iml_csv.ImageStream")));
            this.iml_csv.TransparentColor = System.Drawing.Color.Transparent;
            this.iml_csv.Images.SetKeyName(0, "excel.png");
            // 
            // Fm_Main
            // 
            this.AllowDrop = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.ClientSize = new System.Drawing.Size(1111, 748);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fm_Main";
            this.Text = "CSV Viewer";
            this.Load += new System.EventHandler(this.Fm_Main_Load);
            this.ResizeBegin += new System.EventHandler(this.Fm_Main_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.Fm_Main_ResizeEnd);
            this.SizeChanged += new System.EventHandler(this.Fm_Main_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Fm_Main_DragEnter);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panelSecondParent.ResumeLayout(false);
            this.panelSecondOption.ResumeLayout(false);
            this.cmsCondition.ResumeLayout(false);
            this.panelFirstParent.ResumeLayout(false);
            this.panelFirstOption.ResumeLayout(false);
            this.panelButtonParent.ResumeLayout(false);
            this.customPanel4.ResumeLayout(false);
            this.tabConCSV.ResumeLayout(false);
            this.tabSearch.ResumeLayout(false);
            this.panelAggreParent.ResumeLayout(false);
            this.panelAggreParent.PerformLayout();
            this.customPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCalcResult)).EndInit();
            this.cmsDGVCopy.ResumeLayout(false);
            this.panelSummary.ResumeLayout(false);
            this.panelSummary.PerformLayout();
            this.panelGraphBtnParent.ResumeLayout(false);
            this.customPanel7.ResumeLayout(false);
            this.panelResultParent.ResumeLayout(false);
            this.customPanel2.ResumeLayout(false);
            this.customPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearchResult)).EndInit();
            this.customPanel6.ResumeLayout(false);
            this.customPanel8.ResumeLayout(false);
            this.customPanel8.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            this.customPanel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
