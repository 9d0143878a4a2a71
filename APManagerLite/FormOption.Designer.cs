namespace APManagerLite
{
partial class FormOption {
	private global::System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Button buttonSave;
	private System.Windows.Forms.Button buttonCancel;
	private System.Windows.Forms.CheckBox checkMaskLimitEnable;
	private System.Windows.Forms.ComboBox comboWebUIProtocol;
	private System.Windows.Forms.Label labelWebUIProtocol;

	protected override void Dispose(bool disposing) {
		if (disposing) {
			if (components != null) components.Dispose();
		}
		base.Dispose(disposing);
	}

	void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOption));
		this.comboWebUIProtocol = new System.Windows.Forms.ComboBox();
		this.labelWebUIProtocol = new System.Windows.Forms.Label();
		this.checkMaskLimitEnable = new System.Windows.Forms.CheckBox();
		this.buttonSave = new System.Windows.Forms.Button();
		this.buttonCancel = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// comboWebUIProtocol
		// 
		this.comboWebUIProtocol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.comboWebUIProtocol.FormattingEnabled = true;
		this.comboWebUIProtocol.Items.AddRange(new object[] {
			"http",
			"https"});
		this.comboWebUIProtocol.Location = new System.Drawing.Point(158, 58);
		this.comboWebUIProtocol.Name = "comboWebUIProtocol";
		this.comboWebUIProtocol.Size = new System.Drawing.Size(95, 26);
		this.comboWebUIProtocol.TabIndex = 16;
		// 
		// labelWebUIProtocol
		// 
		this.labelWebUIProtocol.Location = new System.Drawing.Point(14, 62);
		this.labelWebUIProtocol.Name = "labelWebUIProtocol";
		this.labelWebUIProtocol.Size = new System.Drawing.Size(138, 22);
		this.labelWebUIProtocol.TabIndex = 15;
		this.labelWebUIProtocol.Text = "管理画面のプロトコル";
		this.labelWebUIProtocol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// checkMaskLimitEnable
		// 
		this.checkMaskLimitEnable.AutoSize = true;
		this.checkMaskLimitEnable.Location = new System.Drawing.Point(17, 20);
		this.checkMaskLimitEnable.Name = "checkMaskLimitEnable";
		this.checkMaskLimitEnable.Size = new System.Drawing.Size(260, 22);
		this.checkMaskLimitEnable.TabIndex = 10;
		this.checkMaskLimitEnable.Text = "端末検索サブネット範囲を24bit限定とする";
		this.checkMaskLimitEnable.UseVisualStyleBackColor = true;
		this.checkMaskLimitEnable.CheckStateChanged += new System.EventHandler(this.checkMaskLimitEnable_CheckStateChanged);
		// 
		// buttonSave
		// 
		this.buttonSave.Location = new System.Drawing.Point(113, 110);
		this.buttonSave.Name = "buttonSave";
		this.buttonSave.Size = new System.Drawing.Size(78, 25);
		this.buttonSave.TabIndex = 8;
		this.buttonSave.Text = "OK";
		this.buttonSave.UseVisualStyleBackColor = true;
		this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
		// 
		// buttonCancel
		// 
		this.buttonCancel.Location = new System.Drawing.Point(197, 110);
		this.buttonCancel.Name = "buttonCancel";
		this.buttonCancel.Size = new System.Drawing.Size(78, 25);
		this.buttonCancel.TabIndex = 23;
		this.buttonCancel.Text = "キャンセル";
		this.buttonCancel.UseVisualStyleBackColor = true;
		this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
		// 
		// FormOption
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.ClientSize = new System.Drawing.Size(293, 151);
		this.Controls.Add(this.comboWebUIProtocol);
		this.Controls.Add(this.buttonCancel);
		this.Controls.Add(this.labelWebUIProtocol);
		this.Controls.Add(this.checkMaskLimitEnable);
		this.Controls.Add(this.buttonSave);
		this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormOption";
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "オプション設定";
		this.ResumeLayout(false);
		this.PerformLayout();

	}
}
}
