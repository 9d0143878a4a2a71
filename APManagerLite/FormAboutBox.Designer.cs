namespace APManagerLite
{
partial class FormAboutBox {
	private global::System.ComponentModel.IContainer components = null;
	private System.Windows.Forms.Label labelProductName;
	private System.Windows.Forms.Label labelVersion;
	private System.Windows.Forms.Button buttonOK;

	protected override void Dispose(bool disposing) {
		if (disposing) {
			if (components != null) components.Dispose();
		}
		base.Dispose(disposing);
	}

	void InitializeComponent() {
		this.labelProductName = new System.Windows.Forms.Label();
		this.labelVersion = new System.Windows.Forms.Label();
		this.buttonOK = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// labelProductName
		// 
		this.labelProductName.Location = new System.Drawing.Point(14, 16);
		this.labelProductName.Name = "labelProductName";
		this.labelProductName.Size = new System.Drawing.Size(265, 22);
		this.labelProductName.TabIndex = 0;
		this.labelProductName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// labelVersion
		// 
		this.labelVersion.Location = new System.Drawing.Point(14, 44);
		this.labelVersion.Name = "labelVersion";
		this.labelVersion.Size = new System.Drawing.Size(265, 22);
		this.labelVersion.TabIndex = 1;
		this.labelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// buttonOK
		// 
		this.buttonOK.Location = new System.Drawing.Point(201, 80);
		this.buttonOK.Name = "buttonOK";
		this.buttonOK.Size = new System.Drawing.Size(78, 25);
		this.buttonOK.TabIndex = 2;
		this.buttonOK.Text = "OK";
		this.buttonOK.UseVisualStyleBackColor = true;
		this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
		// 
		// FormAboutBox
		// 
		this.AcceptButton = this.buttonOK;
		this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		this.ClientSize = new System.Drawing.Size(293, 121);
		this.Controls.Add(this.labelProductName);
		this.Controls.Add(this.labelVersion);
		this.Controls.Add(this.buttonOK);
		this.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "FormAboutBox";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "バージョン情報";
		this.ResumeLayout(false);

	}
}
}
