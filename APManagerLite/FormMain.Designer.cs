namespace APManagerLite
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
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
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.listViewAp = new System.Windows.Forms.ListView();
            this.columnName = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnIP = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnMacAddr = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnModel = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnVersion = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenuStripAp = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.OpenWebToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panelApListHeader = new System.Windows.Forms.Panel();
            this.labelAPNameFilter = new System.Windows.Forms.Label();
            this.textAPNameFilter = new System.Windows.Forms.TextBox();
            this.buttonApListFilter = new System.Windows.Forms.Button();
            this.labelModelListFilter = new System.Windows.Forms.Label();
            this.comboModelListFileter = new System.Windows.Forms.ComboBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.InterfaceMonitor = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.toolStripMain.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.contextMenuStripAp.SuspendLayout();
            this.panelApListHeader.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.menuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemTool,
            this.toolStripMenuItemHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Padding = new System.Windows.Forms.Padding(10, 3, 0, 3);
            this.menuStrip.Size = new System.Drawing.Size(1116, 35);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFileExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(98, 29);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemFileExit
            // 
            this.toolStripMenuItemFileExit.Name = "toolStripMenuItemFileExit";
            this.toolStripMenuItemFileExit.Size = new System.Drawing.Size(171, 34);
            this.toolStripMenuItemFileExit.Text = "終了(&X)";
            this.toolStripMenuItemFileExit.Click += new System.EventHandler(this.toolStripMenuItemFileExit_Click);
            // 
            // toolStripMenuItemTool
            // 
            this.toolStripMenuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemToolOption});
            this.toolStripMenuItemTool.Name = "toolStripMenuItemTool";
            this.toolStripMenuItemTool.Size = new System.Drawing.Size(87, 29);
            this.toolStripMenuItemTool.Text = "ツール(&T)";
            // 
            // toolStripMenuItemToolOption
            // 
            this.toolStripMenuItemToolOption.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItemToolOption.Image")));
            this.toolStripMenuItemToolOption.Name = "toolStripMenuItemToolOption";
            this.toolStripMenuItemToolOption.Size = new System.Drawing.Size(239, 34);
            this.toolStripMenuItemToolOption.Text = "オプション設定(&O)";
            this.toolStripMenuItemToolOption.Click += new System.EventHandler(this.toolStripMenuItemToolOption_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tToolStripMenuItemHelpVersion});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(116, 29);
            this.toolStripMenuItemHelp.Text = "バージョン(&A)";
            // 
            // tToolStripMenuItemHelpVersion
            // 
            this.tToolStripMenuItemHelpVersion.Name = "tToolStripMenuItemHelpVersion";
            this.tToolStripMenuItemHelpVersion.Size = new System.Drawing.Size(238, 34);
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
            this.toolStripMain.Location = new System.Drawing.Point(0, 35);
            this.toolStripMain.Name = "toolStripMain";
            this.toolStripMain.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.toolStripMain.Size = new System.Drawing.Size(1116, 64);
            this.toolStripMain.TabIndex = 1;
            this.toolStripMain.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Margin = new System.Windows.Forms.Padding(5, 1, 0, 2);
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(126, 61);
            this.toolStripLabel1.Text = "ネットワーク選択";
            // 
            // toolStripCmbNwSelect
            // 
            this.toolStripCmbNwSelect.AutoSize = false;
            this.toolStripCmbNwSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCmbNwSelect.Name = "toolStripCmbNwSelect";
            this.toolStripCmbNwSelect.Size = new System.Drawing.Size(224, 33);
            this.toolStripCmbNwSelect.SelectedIndexChanged += new System.EventHandler(this.toolStripCmbNwSelect_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 64);
            // 
            // toolStripButtonApSearchOneShotStart
            // 
            this.toolStripButtonApSearchOneShotStart.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonApSearchOneShotStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonApSearchOneShotStart.Image")));
            this.toolStripButtonApSearchOneShotStart.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonApSearchOneShotStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonApSearchOneShotStart.Name = "toolStripButtonApSearchOneShotStart";
            this.toolStripButtonApSearchOneShotStart.Size = new System.Drawing.Size(106, 59);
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
            this.toolStripButtonApSearchOneShotStop.Size = new System.Drawing.Size(106, 59);
            this.toolStripButtonApSearchOneShotStop.Text = "AP検出停止";
            this.toolStripButtonApSearchOneShotStop.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonApSearchOneShotStop.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonApSearchOneShotStop.ToolTipText = "AP検出停止（手動）";
            this.toolStripButtonApSearchOneShotStop.Click += new System.EventHandler(this.toolStripButtonApSearchOneShotStop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 64);
            // 
            // toolStripButtonOption
            // 
            this.toolStripButtonOption.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStripButtonOption.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOption.Image")));
            this.toolStripButtonOption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOption.Name = "toolStripButtonOption";
            this.toolStripButtonOption.Size = new System.Drawing.Size(135, 59);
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
            this.toolStripButtonWeb.Size = new System.Drawing.Size(88, 59);
            this.toolStripButtonWeb.Text = "管理Web";
            this.toolStripButtonWeb.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButtonWeb.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButtonWeb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButtonWeb.Click += new System.EventHandler(this.toolStripButtonWeb_Click);
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.ColumnCount = 1;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel.Controls.Add(this.listViewAp, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelApListHeader, 0, 0);
            this.tableLayoutPanel.Location = new System.Drawing.Point(18, 122);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(1080, 508);
            this.tableLayoutPanel.TabIndex = 2;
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
            this.listViewAp.Location = new System.Drawing.Point(4, 61);
            this.listViewAp.Margin = new System.Windows.Forms.Padding(4);
            this.listViewAp.Name = "listViewAp";
            this.tableLayoutPanel.SetRowSpan(this.listViewAp, 2);
            this.listViewAp.Size = new System.Drawing.Size(1072, 443);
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
            // contextMenuStripAp
            // 
            this.contextMenuStripAp.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStripAp.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenWebToolStripMenuItem});
            this.contextMenuStripAp.Name = "contextMenuStripAp";
            this.contextMenuStripAp.Size = new System.Drawing.Size(200, 36);
            // 
            // OpenWebToolStripMenuItem
            // 
            this.OpenWebToolStripMenuItem.Name = "OpenWebToolStripMenuItem";
            this.OpenWebToolStripMenuItem.Size = new System.Drawing.Size(199, 32);
            this.OpenWebToolStripMenuItem.Text = "管理Webを開く";
            this.OpenWebToolStripMenuItem.Click += new System.EventHandler(this.OpenWebToolStripMenuItem_Click);
            // 
            // panelApListHeader
            // 
            this.panelApListHeader.Controls.Add(this.labelAPNameFilter);
            this.panelApListHeader.Controls.Add(this.textAPNameFilter);
            this.panelApListHeader.Controls.Add(this.buttonApListFilter);
            this.panelApListHeader.Controls.Add(this.labelModelListFilter);
            this.panelApListHeader.Controls.Add(this.comboModelListFileter);
            this.panelApListHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelApListHeader.Location = new System.Drawing.Point(4, 4);
            this.panelApListHeader.Margin = new System.Windows.Forms.Padding(4);
            this.panelApListHeader.Name = "panelApListHeader";
            this.panelApListHeader.Size = new System.Drawing.Size(1072, 49);
            this.panelApListHeader.TabIndex = 1;
            // 
            // labelAPNameFilter
            // 
            this.labelAPNameFilter.AutoSize = true;
            this.labelAPNameFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelAPNameFilter.Location = new System.Drawing.Point(4, 12);
            this.labelAPNameFilter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelAPNameFilter.Name = "labelAPNameFilter";
            this.labelAPNameFilter.Size = new System.Drawing.Size(138, 27);
            this.labelAPNameFilter.TabIndex = 1;
            this.labelAPNameFilter.Text = "製品名フィルタ";
            // 
            // textAPNameFilter
            // 
            this.textAPNameFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textAPNameFilter.Location = new System.Drawing.Point(148, 6);
            this.textAPNameFilter.Margin = new System.Windows.Forms.Padding(4);
            this.textAPNameFilter.Name = "textAPNameFilter";
            this.textAPNameFilter.Size = new System.Drawing.Size(198, 34);
            this.textAPNameFilter.TabIndex = 2;
            // 
            // buttonApListFilter
            // 
            this.buttonApListFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonApListFilter.Location = new System.Drawing.Point(750, 4);
            this.buttonApListFilter.Margin = new System.Windows.Forms.Padding(4);
            this.buttonApListFilter.Name = "buttonApListFilter";
            this.buttonApListFilter.Size = new System.Drawing.Size(76, 39);
            this.buttonApListFilter.TabIndex = 5;
            this.buttonApListFilter.Text = "反映";
            this.buttonApListFilter.UseVisualStyleBackColor = true;
            this.buttonApListFilter.Click += new System.EventHandler(this.buttonApListFilter_Click);
            // 
            // labelModelListFilter
            // 
            this.labelModelListFilter.AutoSize = true;
            this.labelModelListFilter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelModelListFilter.Location = new System.Drawing.Point(364, 12);
            this.labelModelListFilter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelModelListFilter.Name = "labelModelListFilter";
            this.labelModelListFilter.Size = new System.Drawing.Size(102, 27);
            this.labelModelListFilter.TabIndex = 3;
            this.labelModelListFilter.Text = "モデル選択";
            // 
            // comboModelListFileter
            // 
            this.comboModelListFileter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboModelListFileter.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.comboModelListFileter.FormattingEnabled = true;
            this.comboModelListFileter.Items.AddRange(new object[] {
            "*",
            "WAB-I1750-PS",
            "WAB-S1167-PS",
            "WAB-S600-PS",
            "WAB-S300",
            "WAB-S300P",
            "WAB-S1167P",
            "WAB-M2133",
            "WAB-S733IW/IW2_Series",
            "WAB-S300IW/IW2_Series",
            "WAB-S733MI",
            "WAB-M1775-PS",
            "WAB-S1775",
            "WAB-S1167",
            "WAB-S1167IW",
            "WAB-BE187-M",
            "WAB-BE72-M",
            "WAB-BE36-M",
            "WAB-BE36-S"});
            this.comboModelListFileter.Location = new System.Drawing.Point(476, 4);
            this.comboModelListFileter.Margin = new System.Windows.Forms.Padding(4);
            this.comboModelListFileter.Name = "comboModelListFileter";
            this.comboModelListFileter.Size = new System.Drawing.Size(268, 35);
            this.comboModelListFileter.TabIndex = 4;
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMessage,
            this.toolStripStatusLabel1,
            this.toolStripProgressBar});
            this.statusStrip.Location = new System.Drawing.Point(0, 660);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(2, 0, 21, 0);
            this.statusStrip.Size = new System.Drawing.Size(1116, 32);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelMessage
            // 
            this.toolStripStatusLabelMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolStripStatusLabelMessage.Name = "toolStripStatusLabelMessage";
            this.toolStripStatusLabelMessage.Size = new System.Drawing.Size(22, 25);
            this.toolStripStatusLabelMessage.Text = "  ";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(842, 25);
            this.toolStripStatusLabel1.Spring = true;
            this.toolStripStatusLabel1.Text = "  ";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(225, 24);
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // InterfaceMonitor
            // 
            this.InterfaceMonitor.Interval = 5000;
            this.InterfaceMonitor.Tick += new System.EventHandler(this.InterfaceMonitor_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1116, 692);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.toolStripMain);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.MinimumSize = new System.Drawing.Size(1129, 422);
            this.Name = "FormMain";
            this.Text = "Sytemex AP Manager Lite";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStripMain.ResumeLayout(false);
            this.toolStripMain.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.contextMenuStripAp.ResumeLayout(false);
            this.panelApListHeader.ResumeLayout(false);
            this.panelApListHeader.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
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
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.ListView listViewAp;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnIP;
        private System.Windows.Forms.ColumnHeader columnMacAddr;
        private System.Windows.Forms.ColumnHeader columnModel;
        private System.Windows.Forms.ColumnHeader columnVersion;
        private System.Windows.Forms.Panel panelApListHeader;
        private System.Windows.Forms.Label labelAPNameFilter;
        private System.Windows.Forms.TextBox textAPNameFilter;
        private System.Windows.Forms.Button buttonApListFilter;
        private System.Windows.Forms.Label labelModelListFilter;
        private System.Windows.Forms.ComboBox comboModelListFileter;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMessage;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAp;
        private System.Windows.Forms.ToolStripMenuItem OpenWebToolStripMenuItem;
        private System.Windows.Forms.Timer InterfaceMonitor;

    }
}
