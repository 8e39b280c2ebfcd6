namespace JaldaRia
{
	partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.setResolutionsButton = new System.Windows.Forms.Button();
			this.altTextBox = new System.Windows.Forms.TextBox();
			this.azTextBox = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.portComboBox = new System.Windows.Forms.ComboBox();
			this.azResErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.altResErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.portErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.startButton = new System.Windows.Forms.Button();
			this.readoutLabel = new System.Windows.Forms.Label();
			this.stopButton = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.errorsButton = new System.Windows.Forms.Button();
			this.resolutionsButton = new System.Windows.Forms.Button();
			this.errorsLabel = new System.Windows.Forms.Label();
			this.azResLabel = new System.Windows.Forms.Label();
			this.altResLabel = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.azResErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.altResErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.portErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Az Resolution:";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(18, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(75, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Alt Resolution:";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.setResolutionsButton);
			this.groupBox1.Controls.Add(this.altTextBox);
			this.groupBox1.Controls.Add(this.azTextBox);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Location = new System.Drawing.Point(170, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(204, 141);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Encoder Resolutions";
			// 
			// setResolutionsButton
			// 
			this.setResolutionsButton.Location = new System.Drawing.Point(53, 95);
			this.setResolutionsButton.Name = "setResolutionsButton";
			this.setResolutionsButton.Size = new System.Drawing.Size(96, 23);
			this.setResolutionsButton.TabIndex = 2;
			this.setResolutionsButton.Text = "Set Resolutions";
			this.setResolutionsButton.UseVisualStyleBackColor = true;
			this.setResolutionsButton.Click += new System.EventHandler(this.setResolutionsButton_Click);
			// 
			// altTextBox
			// 
			this.altTextBox.Location = new System.Drawing.Point(99, 58);
			this.altTextBox.MaxLength = 5;
			this.altTextBox.Name = "altTextBox";
			this.altTextBox.Size = new System.Drawing.Size(67, 20);
			this.altTextBox.TabIndex = 1;
			this.altTextBox.WordWrap = false;
			this.altTextBox.Validated += new System.EventHandler(this.altTextBox_Validated);
			// 
			// azTextBox
			// 
			this.azTextBox.Location = new System.Drawing.Point(100, 32);
			this.azTextBox.MaxLength = 5;
			this.azTextBox.Name = "azTextBox";
			this.azTextBox.Size = new System.Drawing.Size(67, 20);
			this.azTextBox.TabIndex = 0;
			this.azTextBox.WordWrap = false;
			this.azTextBox.Validated += new System.EventHandler(this.azTextBox_Validated);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.portComboBox);
			this.groupBox2.Location = new System.Drawing.Point(13, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(151, 141);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Serial Port";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(29, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Port:";
			// 
			// portComboBox
			// 
			this.portComboBox.FormattingEnabled = true;
			this.portComboBox.Location = new System.Drawing.Point(41, 39);
			this.portComboBox.Name = "portComboBox";
			this.portComboBox.Size = new System.Drawing.Size(76, 21);
			this.portComboBox.Sorted = true;
			this.portComboBox.TabIndex = 1;
			this.portComboBox.Validated += new System.EventHandler(this.portComboBox_Validated);
			// 
			// azResErrorProvider
			// 
			this.azResErrorProvider.ContainerControl = this;
			// 
			// altResErrorProvider
			// 
			this.altResErrorProvider.ContainerControl = this;
			// 
			// portErrorProvider
			// 
			this.portErrorProvider.ContainerControl = this;
			// 
			// startButton
			// 
			this.startButton.Location = new System.Drawing.Point(115, 159);
			this.startButton.Name = "startButton";
			this.startButton.Size = new System.Drawing.Size(75, 23);
			this.startButton.TabIndex = 2;
			this.startButton.Text = "Start Test";
			this.startButton.UseVisualStyleBackColor = true;
			this.startButton.Click += new System.EventHandler(this.startButton_Click);
			// 
			// readoutLabel
			// 
			this.readoutLabel.BackColor = System.Drawing.Color.Black;
			this.readoutLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.readoutLabel.ForeColor = System.Drawing.Color.Red;
			this.readoutLabel.Location = new System.Drawing.Point(57, 199);
			this.readoutLabel.Name = "readoutLabel";
			this.readoutLabel.Size = new System.Drawing.Size(268, 115);
			this.readoutLabel.TabIndex = 8;
			this.readoutLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// stopButton
			// 
			this.stopButton.Enabled = false;
			this.stopButton.Location = new System.Drawing.Point(196, 159);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(75, 23);
			this.stopButton.TabIndex = 3;
			this.stopButton.Text = "Stop Test";
			this.stopButton.UseVisualStyleBackColor = true;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// timer
			// 
			this.timer.Interval = 200;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// errorsButton
			// 
			this.errorsButton.Location = new System.Drawing.Point(13, 341);
			this.errorsButton.Name = "errorsButton";
			this.errorsButton.Size = new System.Drawing.Size(75, 23);
			this.errorsButton.TabIndex = 4;
			this.errorsButton.Text = "Get Errors";
			this.errorsButton.UseVisualStyleBackColor = true;
			this.errorsButton.Click += new System.EventHandler(this.errorsButton_Click);
			// 
			// resolutionsButton
			// 
			this.resolutionsButton.Location = new System.Drawing.Point(170, 341);
			this.resolutionsButton.Name = "resolutionsButton";
			this.resolutionsButton.Size = new System.Drawing.Size(94, 23);
			this.resolutionsButton.TabIndex = 5;
			this.resolutionsButton.Text = "Get Resolutions";
			this.resolutionsButton.UseVisualStyleBackColor = true;
			this.resolutionsButton.Click += new System.EventHandler(this.resolutionsButton_Click);
			// 
			// errorsLabel
			// 
			this.errorsLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.errorsLabel.Location = new System.Drawing.Point(97, 346);
			this.errorsLabel.Name = "errorsLabel";
			this.errorsLabel.Size = new System.Drawing.Size(45, 15);
			this.errorsLabel.TabIndex = 11;
			// 
			// azResLabel
			// 
			this.azResLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.azResLabel.Location = new System.Drawing.Point(274, 347);
			this.azResLabel.Name = "azResLabel";
			this.azResLabel.Size = new System.Drawing.Size(45, 15);
			this.azResLabel.TabIndex = 12;
			// 
			// altResLabel
			// 
			this.altResLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.altResLabel.Location = new System.Drawing.Point(329, 347);
			this.altResLabel.Name = "altResLabel";
			this.altResLabel.Size = new System.Drawing.Size(45, 15);
			this.altResLabel.TabIndex = 13;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(386, 373);
			this.Controls.Add(this.altResLabel);
			this.Controls.Add(this.azResLabel);
			this.Controls.Add(this.errorsLabel);
			this.Controls.Add(this.resolutionsButton);
			this.Controls.Add(this.errorsButton);
			this.Controls.Add(this.stopButton);
			this.Controls.Add(this.readoutLabel);
			this.Controls.Add(this.startButton);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "JalsaBex Tester";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.azResErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.altResErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.portErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox portComboBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ErrorProvider azResErrorProvider;
		private System.Windows.Forms.TextBox altTextBox;
		private System.Windows.Forms.TextBox azTextBox;
		private System.Windows.Forms.ErrorProvider altResErrorProvider;
		private System.Windows.Forms.ErrorProvider portErrorProvider;
		private System.Windows.Forms.Label readoutLabel;
		private System.Windows.Forms.Button startButton;
		private System.Windows.Forms.Button stopButton;
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.Label altResLabel;
		private System.Windows.Forms.Label azResLabel;
		private System.Windows.Forms.Label errorsLabel;
		private System.Windows.Forms.Button resolutionsButton;
		private System.Windows.Forms.Button errorsButton;
		private System.Windows.Forms.Button setResolutionsButton;
	}
}
