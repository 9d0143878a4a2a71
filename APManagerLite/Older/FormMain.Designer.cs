using System.Collections.Generic;

namespace APManagerLite
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemToolOption = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tToolStripMenuItemHelpVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMain = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripCmbNwSelect = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonApSearchOneShotStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonApSearchOneShotStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonOption = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWeb = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStripAp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.InterfaceMonitor = new System.Windows.Forms.Timer(this.components);
            this.listViewAp = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnIP = new System.Windows.Forms.ColumnHeader();
            this.columnMacAddr = new System.Windows.Forms.ColumnHeader();
            this.columnModel = new System.Windows.Forms.ColumnHeader();
            this.columnVersion = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.menuStrip.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.contextMenuStripAp.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemTool,
            this.toolStripMenuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip.Size = new System.Drawing.Size(744, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(67, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.Size = new System.Drawing.Size(113, 22);
            this.toolStripMenuItemFileExit.Text = "終了(&X)";
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // toolStripMenuItemTool
            // 
            this.toolStripMenuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToolOption});
            this.toolStripMenuItemTool.Name = "toolStripMenuItemTool";
            this.toolStripMenuItemTool.Size = new System.Drawing.Size(60, 20);
            this.toolStripMenuItemTool.Text = "ツール(&T)";
            // 
            // toolStripMenuItemToolOption
            // 
            this.toolStripMenuItemToolOption.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemToolOption.Image")));
            this.toolStripMenuItemToolOption.Name = "toolStripMenuItemToolOption";
            this.toolStripMenuItemToolOption.Size = new System.Drawing.Size(162, 26);
            this.toolStripMenuItemToolOption.Text = "オプション設定(&O)";
            this.toolStripMenuItemToolOption.Click += new System.EventHandler(this.toolStripMenuItemToolOption_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tToolStripMenuItemHelpVersion});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(79, 20);
            this.toolStripMenuItemHelp.Text = "バージョン(&A)";
            // 
            // tToolStripMenuItemHelpVersion
            // 
            this.tToolStripMenuItemHelpVersion.Name = "tToolStripMenuItemHelpVersion";
            this.tToolStripMenuItemHelpVersion.Size = new System.Drawing.Size(158, 22);
            this.tToolStripMenuItemHelpVersion.Text = "バージョン情報(&A)";
            this.tToolStripMenuItemHelpVersion.Click += new System.EventHandler(this.tToolStripMenuItemHelpVersion_Click);
            // 
            // toolStripMain
            // 
            this.toolStripMain.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripMain.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripCmbNwSelect,
            this.toolStripSeparator1,
            this.toolStripButtonApSearchOneShotStart,
            this.toolStripButtonApSearchOneShotStop,
            this.toolStripSeparator3,
            this.toolStripButtonOption,
            this.toolStripButtonWeb});
            this.toolStripMain.Location = new System.Drawing.Point(0, 24);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStripMain.Size = new System.Drawing.Size(744, 54);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(83, 51);
            this.toolStripLabel1.Text = "ネットワーク選択";
            // 
            // toolStripCmbNwSelect
            // 
            this.toolStripCmbNwSelect.AutoSize = false;
            this.toolStripCmbNwSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCmbNwSelect.Name = "toolStripCmbNwSelect";
            this.toolStripCmbNwSelect.Size = new System.Drawing.Size(151, 23);
            this.toolStripCmbNwSelect.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbNwSelect_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButtonApSearchOneShotStart
            // 
            this.toolStripButtonApSearchOneShotStart.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonApSearchOneShotStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonApSearchOneShotStart.Image")));
            this.toolStripButtonApSearchOneShotStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonApSearchOneShotStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonApSearchOneShotStart.Name = "toolStripButtonApSearchOneShotStart";
            this.toolStripButtonApSearchOneShotStart.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonApSearchOneShotStart.Text = "AP検出開始";
            this.toolStripButtonApSearchOneShotStart.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonApSearchOneShotStart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonApSearchOneShotStart.ToolTipText = "AP検出開始（手動）";
            this.toolStripButtonApSearchOneShotStart.Click += new System.EventHandler(this.toolStripButtonApSearchOneShotStart_Click);
            // 
            // toolStripButtonApSearchOneShotStop
            // 
            this.toolStripButtonApSearchOneShotStop.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonApSearchOneShotStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonApSearchOneShotStop.Image")));
            this.toolStripButtonApSearchOneShotStop.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonApSearchOneShotStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonApSearchOneShotStop.Name = "toolStripButtonApSearchOneShotStop";
            this.toolStripButtonApSearchOneShotStop.Size = new System.Drawing.Size(70, 51);
            this.toolStripButtonApSearchOneShotStop.Text = "AP検出停止";
            this.toolStripButtonApSearchOneShotStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonApSearchOneShotStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonApSearchOneShotStop.ToolTipText = "AP検出停止（手動）";
            this.toolStripButtonApSearchOneShotStop.Click += new System.EventHandler(this.toolStripButtonApSearchOneShotStop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 54);
            // 
            // toolStripButtonOption
            // 
            this.toolStripButtonOption.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonOption.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOption.Image")));
            this.toolStripButtonOption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOption.Name = "toolStripButtonOption";
            this.toolStripButtonOption.Size = new System.Drawing.Size(89, 51);
            this.toolStripButtonOption.Text = "オプション設定";
            this.toolStripButtonOption.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonOption.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonOption.ToolTipText = "オプション";
            this.toolStripButtonOption.Click += new System.EventHandler(this.toolStripButtonOption_Click);
            // 
            // toolStripButtonWeb
            // 
            this.toolStripButtonWeb.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWeb.Image")));
            this.toolStripButtonWeb.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonWeb.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWeb.Name = "toolStripButtonWeb";
            this.toolStripButtonWeb.Size = new System.Drawing.Size(59, 51);
            this.toolStripButtonWeb.Text = "管理Web";
            this.toolStripButtonWeb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonWeb.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButtonWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonWeb.Click += new System.EventHandler(this.toolStripButtonWeb_Click);
            // 
            // contextMenuStripAp
            // 
            this.contextMenuStripAp.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripAp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenWebToolStripMenuItem});
            this.contextMenuStripAp.Name = "contextMenuStripAp";
            this.contextMenuStripAp.Size = new System.Drawing.Size(151, 26);
            // 
            // OpenWebToolStripMenuItem
            // 
            this.OpenWebToolStripMenuItem.Name = "OpenWebToolStripMenuItem";
            this.OpenWebToolStripMenuItem.Size = new System.Drawing.Size(150, 22);
            this.OpenWebToolStripMenuItem.Text = "管理Webを開く";
            this.OpenWebToolStripMenuItem.Click += new System.EventHandler(this.OpenWebToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMessage,
            this.toolStripStatusLabel1,
            this.toolStripProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 438);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(744, 23);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMessage
            // 
            this.toolStripStatusLabelMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
            this.toolStripStatusLabelMessage.Size = new System.Drawing.Size(13, 18);
            this.toolStripStatusLabelMessage.Text = "  ";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(564, 18);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "  ";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(150, 17);
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // InterfaceMonitor
            // 
            this.InterfaceMonitor.Interval = 5000;
            this.InterfaceMonitor.Tick += new System.EventHandler(this.InterfaceMonitor_Tick);
            // 
            // listViewAp
            // 
            this.listViewAp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnIP,
            this.columnMacAddr,
            this.columnModel,
            this.columnVersion});
            this.listViewAp.ContextMenuStrip = this.contextMenuStripAp;
            this.listViewAp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewAp.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.listViewAp.FullRowSelect = true;
            this.listViewAp.GridLines = true;
            this.listViewAp.HideSelection = false;
            this.listViewAp.Location = new System.Drawing.Point(3, 3);
            this.listViewAp.Name = "listViewAp";
            this.tableLayoutPanel.SetRowSpan(this.listViewAp, 2);
            this.listViewAp.Size = new System.Drawing.Size(714, 333);
            this.listViewAp.TabIndex = 0;
            this.listViewAp.UseCompatibleStateImageBehavior = false;
            this.listViewAp.View = System.Windows.Forms.View.Details;
            this.listViewAp.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewAp_ColumnClick);
            // 
            // columnName
            // 
            this.columnName.Text = "製品名";
            this.columnName.Width = 190;
            // 
            // columnIP
            // 
            this.columnIP.Text = "IPアドレス";
            this.columnIP.Width = 120;
            // 
            // columnMacAddr
            // 
            this.columnMacAddr.Text = "MACアドレス";
            this.columnMacAddr.Width = 150;
            // 
            // columnModel
            // 
            this.columnModel.Text = "モデル";
            this.columnModel.Width = 140;
            // 
            // columnVersion
            // 
            this.columnVersion.Text = "バージョン";
            this.columnVersion.Width = 90;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Controls.Add(this.listViewAp, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 81);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(720, 339);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(744, 461);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(758, 294);
            this.Name = "FormMain";
            this.Text = "AP検索ツール";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.contextMenuStripAp.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFileExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTool;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemToolOption;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem tToolStripMenuItemHelpVersion;
        private System.Windows.Forms.ToolStrip toolStripMain;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripComboBox toolStripCmbNwSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonApSearchOneShotStart;
        private System.Windows.Forms.ToolStripButton toolStripButtonApSearchOneShotStop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonOption;
        private System.Windows.Forms.ToolStripButton toolStripButtonWeb;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMessage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAp;
        private System.Windows.Forms.ToolStripMenuItem OpenWebToolStripMenuItem;
        private System.Windows.Forms.Timer InterfaceMonitor;
        private System.Windows.Forms.ListView listViewAp;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnMacAddr;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    }
}
