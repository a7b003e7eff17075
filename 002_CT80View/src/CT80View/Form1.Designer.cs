namespace CT80View
	{
	partial class Form1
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
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.trackOffset = new System.Windows.Forms.TrackBar();
			this.openImageDialog = new System.Windows.Forms.OpenFileDialog();
			this.textLevel = new System.Windows.Forms.TextBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.radioWidth1 = new System.Windows.Forms.RadioButton();
			this.radioWidth200 = new System.Windows.Forms.RadioButton();
			this.radioWidth100 = new System.Windows.Forms.RadioButton();
			this.radioWidth75 = new System.Windows.Forms.RadioButton();
			this.radioWidth50 = new System.Windows.Forms.RadioButton();
			this.radioWidth30 = new System.Windows.Forms.RadioButton();
			this.radioWidth20 = new System.Windows.Forms.RadioButton();
			this.radioWidth10 = new System.Windows.Forms.RadioButton();
			this.radioWidth300 = new System.Windows.Forms.RadioButton();
			this.radioWidth400 = new System.Windows.Forms.RadioButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonOpen = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCompute = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonRetro = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonx2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.pictureResult = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelHU = new System.Windows.Forms.Label();
			this.labelY = new System.Windows.Forms.Label();
			this.labelX = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.openEdgeReadingsDialog = new System.Windows.Forms.OpenFileDialog();
			((System.ComponentModel.ISupportInitialize)(this.trackOffset)).BeginInit();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureResult)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(55, 309);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Width";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(108, 309);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Level";
			// 
			// trackOffset
			// 
			this.trackOffset.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.trackOffset.Location = new System.Drawing.Point(109, 108);
			this.trackOffset.Maximum = 1000;
			this.trackOffset.Minimum = -1000;
			this.trackOffset.Name = "trackOffset";
			this.trackOffset.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackOffset.Size = new System.Drawing.Size(45, 177);
			this.trackOffset.TabIndex = 5;
			this.trackOffset.ValueChanged += new System.EventHandler(this.track_ValueChanged);
			// 
			// openImageDialog
			// 
			this.openImageDialog.Filter = "CSV Files|*.csv";
			this.openImageDialog.Title = "Select a CT Image";
			// 
			// textLevel
			// 
			this.textLevel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.textLevel.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textLevel.Location = new System.Drawing.Point(105, 286);
			this.textLevel.Name = "textLevel";
			this.textLevel.ReadOnly = true;
			this.textLevel.Size = new System.Drawing.Size(40, 21);
			this.textLevel.TabIndex = 7;
			this.textLevel.Text = "0";
			this.textLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "CSV Files|*.csv";
			// 
			// radioWidth1
			// 
			this.radioWidth1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth1.Location = new System.Drawing.Point(55, 286);
			this.radioWidth1.Name = "radioWidth1";
			this.radioWidth1.Size = new System.Drawing.Size(34, 20);
			this.radioWidth1.TabIndex = 11;
			this.radioWidth1.Text = "1";
			this.radioWidth1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth1.UseVisualStyleBackColor = true;
			this.radioWidth1.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth200
			// 
			this.radioWidth200.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth200.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth200.Location = new System.Drawing.Point(55, 153);
			this.radioWidth200.Name = "radioWidth200";
			this.radioWidth200.Size = new System.Drawing.Size(34, 20);
			this.radioWidth200.TabIndex = 12;
			this.radioWidth200.Text = "200";
			this.radioWidth200.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth200.UseVisualStyleBackColor = true;
			this.radioWidth200.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth100
			// 
			this.radioWidth100.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth100.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth100.Location = new System.Drawing.Point(55, 172);
			this.radioWidth100.Name = "radioWidth100";
			this.radioWidth100.Size = new System.Drawing.Size(34, 20);
			this.radioWidth100.TabIndex = 13;
			this.radioWidth100.Text = "100";
			this.radioWidth100.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth100.UseVisualStyleBackColor = true;
			this.radioWidth100.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth75
			// 
			this.radioWidth75.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth75.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth75.Location = new System.Drawing.Point(55, 191);
			this.radioWidth75.Name = "radioWidth75";
			this.radioWidth75.Size = new System.Drawing.Size(34, 20);
			this.radioWidth75.TabIndex = 14;
			this.radioWidth75.Text = "75";
			this.radioWidth75.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth75.UseVisualStyleBackColor = true;
			this.radioWidth75.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth50
			// 
			this.radioWidth50.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth50.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth50.Location = new System.Drawing.Point(55, 210);
			this.radioWidth50.Name = "radioWidth50";
			this.radioWidth50.Size = new System.Drawing.Size(34, 20);
			this.radioWidth50.TabIndex = 15;
			this.radioWidth50.Text = "50";
			this.radioWidth50.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth50.UseVisualStyleBackColor = true;
			this.radioWidth50.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth30
			// 
			this.radioWidth30.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth30.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth30.Location = new System.Drawing.Point(55, 229);
			this.radioWidth30.Name = "radioWidth30";
			this.radioWidth30.Size = new System.Drawing.Size(34, 20);
			this.radioWidth30.TabIndex = 16;
			this.radioWidth30.Text = "30";
			this.radioWidth30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth30.UseVisualStyleBackColor = true;
			this.radioWidth30.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth20
			// 
			this.radioWidth20.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth20.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth20.Location = new System.Drawing.Point(55, 248);
			this.radioWidth20.Name = "radioWidth20";
			this.radioWidth20.Size = new System.Drawing.Size(34, 20);
			this.radioWidth20.TabIndex = 17;
			this.radioWidth20.Text = "20";
			this.radioWidth20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth20.UseVisualStyleBackColor = true;
			this.radioWidth20.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth10
			// 
			this.radioWidth10.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth10.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth10.Location = new System.Drawing.Point(55, 267);
			this.radioWidth10.Name = "radioWidth10";
			this.radioWidth10.Size = new System.Drawing.Size(34, 20);
			this.radioWidth10.TabIndex = 18;
			this.radioWidth10.Text = "10";
			this.radioWidth10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth10.UseVisualStyleBackColor = true;
			this.radioWidth10.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth300
			// 
			this.radioWidth300.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth300.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth300.Location = new System.Drawing.Point(55, 134);
			this.radioWidth300.Name = "radioWidth300";
			this.radioWidth300.Size = new System.Drawing.Size(34, 20);
			this.radioWidth300.TabIndex = 19;
			this.radioWidth300.TabStop = true;
			this.radioWidth300.Text = "300";
			this.radioWidth300.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth300.UseVisualStyleBackColor = true;
			this.radioWidth300.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// radioWidth400
			// 
			this.radioWidth400.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.radioWidth400.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioWidth400.Location = new System.Drawing.Point(55, 115);
			this.radioWidth400.Name = "radioWidth400";
			this.radioWidth400.Size = new System.Drawing.Size(34, 20);
			this.radioWidth400.TabIndex = 20;
			this.radioWidth400.Text = "400";
			this.radioWidth400.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioWidth400.UseVisualStyleBackColor = true;
			this.radioWidth400.CheckedChanged += new System.EventHandler(this.radioWidth_CheckedChanged);
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonSave,
            this.toolStripButtonCompute,
            this.toolStripSeparator1,
            this.toolStripButtonRetro,
            this.toolStripSeparator2,
            this.toolStripButtonx2,
            this.toolStripSeparator3});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(37, 332);
			this.toolStrip1.TabIndex = 22;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripButtonOpen
			// 
			this.toolStripButtonOpen.AutoSize = false;
			this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOpen.Image = global::CT80View.Properties.Resources.Folder;
			this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			this.toolStripButtonOpen.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonOpen.Text = "toolStripButton1";
			this.toolStripButtonOpen.ToolTipText = "View a CT image";
			this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripButtonOpen_Click);
			// 
			// toolStripButtonSave
			// 
			this.toolStripButtonSave.AutoSize = false;
			this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSave.Image = global::CT80View.Properties.Resources.base_floppydisk_32;
			this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSave.Name = "toolStripButtonSave";
			this.toolStripButtonSave.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonSave.Text = "toolStripButton1";
			this.toolStripButtonSave.ToolTipText = "Save image to file";
			this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
			// 
			// toolStripButtonCompute
			// 
			this.toolStripButtonCompute.AutoSize = false;
			this.toolStripButtonCompute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCompute.Image = global::CT80View.Properties.Resources.Gear;
			this.toolStripButtonCompute.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCompute.Name = "toolStripButtonCompute";
			this.toolStripButtonCompute.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonCompute.Text = "toolStripButton1";
			this.toolStripButtonCompute.ToolTipText = "Compute image from edge readings";
			this.toolStripButtonCompute.Click += new System.EventHandler(this.toolStripButtonCompute_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(34, 6);
			// 
			// toolStripButtonRetro
			// 
			this.toolStripButtonRetro.AutoSize = false;
			this.toolStripButtonRetro.CheckOnClick = true;
			this.toolStripButtonRetro.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonRetro.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRetro.Name = "toolStripButtonRetro";
			this.toolStripButtonRetro.Size = new System.Drawing.Size(35, 26);
			this.toolStripButtonRetro.Text = "Retro";
			this.toolStripButtonRetro.Click += new System.EventHandler(this.toolStripButtonRetro_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(34, 6);
			// 
			// toolStripButtonx2
			// 
			this.toolStripButtonx2.AutoSize = false;
			this.toolStripButtonx2.CheckOnClick = true;
			this.toolStripButtonx2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButtonx2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonx2.Name = "toolStripButtonx2";
			this.toolStripButtonx2.Size = new System.Drawing.Size(35, 26);
			this.toolStripButtonx2.Text = "x 2";
			this.toolStripButtonx2.Click += new System.EventHandler(this.toolStripButtonx2_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(34, 6);
			// 
			// pictureResult
			// 
			this.pictureResult.Location = new System.Drawing.Point(158, 6);
			this.pictureResult.Name = "pictureResult";
			this.pictureResult.Size = new System.Drawing.Size(320, 320);
			this.pictureResult.TabIndex = 0;
			this.pictureResult.TabStop = false;
			this.pictureResult.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureResult_Paint);
			this.pictureResult.MouseLeave += new System.EventHandler(this.pictureResult_MouseLeave);
			this.pictureResult.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureResult_MouseMove);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBox1.Controls.Add(this.labelHU);
			this.groupBox1.Controls.Add(this.labelY);
			this.groupBox1.Controls.Add(this.labelX);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Location = new System.Drawing.Point(55, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(86, 90);
			this.groupBox1.TabIndex = 23;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Mouse";
			// 
			// labelHU
			// 
			this.labelHU.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelHU.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelHU.Location = new System.Drawing.Point(32, 62);
			this.labelHU.Name = "labelHU";
			this.labelHU.Size = new System.Drawing.Size(44, 17);
			this.labelHU.TabIndex = 5;
			this.labelHU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelY
			// 
			this.labelY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelY.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelY.Location = new System.Drawing.Point(33, 41);
			this.labelY.Name = "labelY";
			this.labelY.Size = new System.Drawing.Size(32, 17);
			this.labelY.TabIndex = 4;
			this.labelY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelX
			// 
			this.labelX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.labelX.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelX.Location = new System.Drawing.Point(33, 20);
			this.labelX.Name = "labelX";
			this.labelX.Size = new System.Drawing.Size(32, 17);
			this.labelX.TabIndex = 3;
			this.labelX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 64);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(23, 13);
			this.label5.TabIndex = 2;
			this.label5.Text = "HU";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(14, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "Y";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(14, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "X";
			// 
			// openEdgeReadingsDialog
			// 
			this.openEdgeReadingsDialog.Filter = "CSV Files|*.csv";
			this.openEdgeReadingsDialog.Title = "Select Edge Readings";
			// 
			// Form1
			// 
			this.AllowDrop = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(485, 332);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.radioWidth400);
			this.Controls.Add(this.radioWidth300);
			this.Controls.Add(this.radioWidth10);
			this.Controls.Add(this.radioWidth20);
			this.Controls.Add(this.radioWidth30);
			this.Controls.Add(this.radioWidth50);
			this.Controls.Add(this.radioWidth75);
			this.Controls.Add(this.radioWidth100);
			this.Controls.Add(this.radioWidth200);
			this.Controls.Add(this.radioWidth1);
			this.Controls.Add(this.textLevel);
			this.Controls.Add(this.trackOffset);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureResult);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "Form1";
			this.Text = "CT Viewer";
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.trackOffset)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureResult)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

			}

		#endregion

		private System.Windows.Forms.PictureBox pictureResult;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar trackOffset;
		private System.Windows.Forms.OpenFileDialog openImageDialog;
		private System.Windows.Forms.TextBox textLevel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.RadioButton radioWidth1;
		private System.Windows.Forms.RadioButton radioWidth200;
		private System.Windows.Forms.RadioButton radioWidth100;
		private System.Windows.Forms.RadioButton radioWidth75;
		private System.Windows.Forms.RadioButton radioWidth50;
		private System.Windows.Forms.RadioButton radioWidth30;
		private System.Windows.Forms.RadioButton radioWidth20;
		private System.Windows.Forms.RadioButton radioWidth10;
		private System.Windows.Forms.RadioButton radioWidth300;
		private System.Windows.Forms.RadioButton radioWidth400;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButtonOpen;
		private System.Windows.Forms.ToolStripButton toolStripButtonSave;
		private System.Windows.Forms.ToolStripButton toolStripButtonCompute;
		private System.Windows.Forms.ToolStripButton toolStripButtonRetro;
		private System.Windows.Forms.ToolStripButton toolStripButtonx2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label labelHU;
		private System.Windows.Forms.Label labelY;
		private System.Windows.Forms.Label labelX;
		private System.Windows.Forms.OpenFileDialog openEdgeReadingsDialog;
		}
	}
