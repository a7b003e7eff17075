namespace ComputeEdgeReadings
{
	using System;
	using System.Windows.Forms;

	partial class Form1
	{
		private System.ComponentModel.IContainer components = null;

		private PictureBox pictureShapes;
		private OpenFileDialog openFileDialog;
		private PictureBox pictureEdge;
		private TrackBar trackdB;
		private TextBox textdB;
		private Label label1;
		private NumericUpDown numericView;
		private Label label2;
		private ComboBox comboBeam;
		private SaveFileDialog saveFileDialog;
		private Label labelEdgeZero;
		private Label labelEdgeScale;
		private ToolStripButton toolStripButtonOpen;
		private ToolStripButton toolStripButtonClear;
		private ToolStripButton toolStripButtonSave;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripProgressBar toolStripProgressBar;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripButtonCustomise;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripComboBox toolStripComboMachine;
		private ToolStrip toolStrip1;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripLabel toolStripLabelEdgeY;
		private ToolStripLabel toolStripLabelEdgeX;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(Form1));

			this.openFileDialog                = new System.Windows.Forms.OpenFileDialog();
			this.trackdB                       = new System.Windows.Forms.TrackBar();
			this.textdB                        = new System.Windows.Forms.TextBox();
			this.label1                        = new System.Windows.Forms.Label();
			this.numericView                   = new System.Windows.Forms.NumericUpDown();
			this.label2                        = new System.Windows.Forms.Label();
			this.comboBeam                     = new System.Windows.Forms.ComboBox();
			this.saveFileDialog                = new System.Windows.Forms.SaveFileDialog();
			this.pictureEdge                   = new System.Windows.Forms.PictureBox();
			this.pictureShapes                 = new System.Windows.Forms.PictureBox();
			this.labelEdgeZero                 = new System.Windows.Forms.Label();
			this.labelEdgeScale                = new System.Windows.Forms.Label();
			this.toolStripButtonOpen           = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClear          = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonSave           = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1           = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripProgressBar          = new System.Windows.Forms.ToolStripProgressBar();
			this.toolStripSeparator2           = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripButtonCustomise      = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3           = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripComboMachine         = new System.Windows.Forms.ToolStripComboBox();
			this.toolStrip1                    = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator4           = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabelEdgeX           = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabelEdgeY           = new System.Windows.Forms.ToolStripLabel();

			((System.ComponentModel.ISupportInitialize)(this.trackdB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureShapes)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Shape Files|*.XLS|Edge Readings|*.CSV";
			// 
			// trackdB
			// 
			this.trackdB.Location = new System.Drawing.Point(533, 46);
			this.trackdB.Maximum = 97;
			this.trackdB.Name = "trackdB";
			this.trackdB.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackdB.Size = new System.Drawing.Size(45, 409);
			this.trackdB.TabIndex = 10;
			this.trackdB.Value = 40;
			this.trackdB.ValueChanged += new System.EventHandler(this.trackdB_ValueChanged);
			// 
			// textdB
			// 
			this.textdB.Location = new System.Drawing.Point(530, 457);
			this.textdB.Name = "textdB";
			this.textdB.ReadOnly = true;
			this.textdB.Size = new System.Drawing.Size(28, 20);
			this.textdB.TabIndex = 11;
			this.textdB.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(560, 460);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 13);
			this.label1.TabIndex = 12;
			this.label1.Text = "dB";
			// 
			// numericView
			// 
			this.numericView.Location = new System.Drawing.Point(529, 501);
			this.numericView.Maximum = new decimal(new int[] {
            400,
            0,
            0,
            0});
			this.numericView.Name = "numericView";
			this.numericView.Size = new System.Drawing.Size(47, 20);
			this.numericView.TabIndex = 13;
			this.numericView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numericView.ValueChanged += new System.EventHandler(this.numericView_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(536, 523);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(30, 13);
			this.label2.TabIndex = 14;
			this.label2.Text = "View";
			// 
			// comboBeam
			// 
			this.comboBeam.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBeam.FormattingEnabled = true;
			this.comboBeam.Items.AddRange(new object[] {
            "Beam",
            "|| Rays"});
			this.comboBeam.Location = new System.Drawing.Point(522, 44);
			this.comboBeam.Name = "comboBeam";
			this.comboBeam.Size = new System.Drawing.Size(60, 21);
			this.comboBeam.TabIndex = 15;
			this.comboBeam.Visible = false;
			this.comboBeam.SelectedIndexChanged += new System.EventHandler(this.comboBeam_SelectedIndexChanged);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "CSV Files|*.csv";
			// 
			// pictureEdge
			// 
			this.pictureEdge.BackColor = System.Drawing.Color.AliceBlue;
			this.pictureEdge.Location = new System.Drawing.Point(589, 43);
			this.pictureEdge.Name = "pictureEdge";
			this.pictureEdge.Size = new System.Drawing.Size(481, 512);
			this.pictureEdge.TabIndex = 9;
			this.pictureEdge.TabStop = false;
			this.pictureEdge.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureEdge_Paint);
			this.pictureEdge.MouseLeave += new System.EventHandler(this.pictureEdge_MouseLeave);
			this.pictureEdge.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureEdge_MouseMove);
			// 
			// pictureShapes
			// 
			this.pictureShapes.Location = new System.Drawing.Point(3, 43);
			this.pictureShapes.Name = "pictureShapes";
			this.pictureShapes.Size = new System.Drawing.Size(512, 512);
			this.pictureShapes.TabIndex = 0;
			this.pictureShapes.TabStop = false;
			this.pictureShapes.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureShapes_Paint);
			this.pictureShapes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureShapes_MouseDown);
			this.pictureShapes.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureShapes_MouseUp);
			// 
			// labelEdgeZero
			// 
			this.labelEdgeZero.AutoSize = true;
			this.labelEdgeZero.Location = new System.Drawing.Point(576, 292);
			this.labelEdgeZero.Margin = new System.Windows.Forms.Padding(0);
			this.labelEdgeZero.Name = "labelEdgeZero";
			this.labelEdgeZero.Size = new System.Drawing.Size(16, 13);
			this.labelEdgeZero.TabIndex = 22;
			this.labelEdgeZero.Text = "0-";
			this.labelEdgeZero.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// labelEdgeScale
			// 
			this.labelEdgeScale.AutoSize = true;
			this.labelEdgeScale.Location = new System.Drawing.Point(575, 207);
			this.labelEdgeScale.Margin = new System.Windows.Forms.Padding(0);
			this.labelEdgeScale.Name = "labelEdgeScale";
			this.labelEdgeScale.Size = new System.Drawing.Size(16, 13);
			this.labelEdgeScale.TabIndex = 23;
			this.labelEdgeScale.Text = "6-";
			this.labelEdgeScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// toolStripButtonOpen
			// 
			this.toolStripButtonOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOpen.Image")));
			this.toolStripButtonOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonOpen.Name = "toolStripButtonOpen";
			this.toolStripButtonOpen.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonOpen.Text = "toolStripButton1";
			this.toolStripButtonOpen.ToolTipText = "Open XLS shapes OR CSV edge readings";
			this.toolStripButtonOpen.Click += new System.EventHandler(this.toolStripOpen_Click);
			// 
			// toolStripButtonClear
			// 
			this.toolStripButtonClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonClear.Enabled = false;
			this.toolStripButtonClear.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClear.Image")));
			this.toolStripButtonClear.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClear.Name = "toolStripButtonClear";
			this.toolStripButtonClear.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonClear.Text = "toolStripButton1";
			this.toolStripButtonClear.ToolTipText = "Clear the shapes";
			this.toolStripButtonClear.Click += new System.EventHandler(this.toolStripButtonClear_Click);
			// 
			// toolStripButtonSave
			// 
			this.toolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonSave.Enabled = false;
			this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
			this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonSave.Name = "toolStripButtonSave";
			this.toolStripButtonSave.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonSave.Text = "toolStripButton1";
			this.toolStripButtonSave.ToolTipText = "Save edge readings to CSV";
			this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripProgressBar
			// 
			this.toolStripProgressBar.AutoSize = false;
			this.toolStripProgressBar.Maximum = 360;
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.Size = new System.Drawing.Size(340, 14);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripButtonCustomise
			// 
			this.toolStripButtonCustomise.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButtonCustomise.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCustomise.Image")));
			this.toolStripButtonCustomise.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCustomise.Name = "toolStripButtonCustomise";
			this.toolStripButtonCustomise.Size = new System.Drawing.Size(36, 36);
			this.toolStripButtonCustomise.Text = "toolStripButton1";
			this.toolStripButtonCustomise.ToolTipText = "Customise the machine";
			this.toolStripButtonCustomise.Click += new System.EventHandler(this.toolStripButtonCustomise_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripComboMachine
			// 
			this.toolStripComboMachine.AutoSize = false;
			this.toolStripComboMachine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.toolStripComboMachine.Items.AddRange(new object[] {
            "Custom",
            "Prototype",
            "Pearl",
            "E320"});
			this.toolStripComboMachine.Name = "toolStripComboMachine";
			this.toolStripComboMachine.Size = new System.Drawing.Size(80, 23);
			this.toolStripComboMachine.ToolTipText = "Select the machine type";
			this.toolStripComboMachine.SelectedIndexChanged += new System.EventHandler(this.comboMachine_SelectedIndexChanged);
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonOpen,
            this.toolStripButtonClear,
            this.toolStripButtonSave,
            this.toolStripSeparator1,
            this.toolStripProgressBar,
            this.toolStripSeparator2,
            this.toolStripButtonCustomise,
            this.toolStripSeparator3,
            this.toolStripComboMachine,
            this.toolStripSeparator4,
            this.toolStripLabelEdgeX,
            this.toolStripLabelEdgeY});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(1074, 39);
			this.toolStrip1.TabIndex = 21;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
			// 
			// toolStripLabelEdgeX
			// 
			this.toolStripLabelEdgeX.AutoSize = false;
			this.toolStripLabelEdgeX.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.toolStripLabelEdgeX.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripLabelEdgeX.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
			this.toolStripLabelEdgeX.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
			this.toolStripLabelEdgeX.Name = "toolStripLabelEdgeX";
			this.toolStripLabelEdgeX.Size = new System.Drawing.Size(50, 20);
			// 
			// toolStripLabelEdgeY
			// 
			this.toolStripLabelEdgeY.AutoSize = false;
			this.toolStripLabelEdgeY.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.toolStripLabelEdgeY.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripLabelEdgeY.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Bold);
			this.toolStripLabelEdgeY.Margin = new System.Windows.Forms.Padding(5, 1, 5, 2);
			this.toolStripLabelEdgeY.Name = "toolStripLabelEdgeY";
			this.toolStripLabelEdgeY.Size = new System.Drawing.Size(90, 20);
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(1074, 558);
			this.Controls.Add(this.pictureEdge);
			this.Controls.Add(this.labelEdgeScale);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.comboBeam);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.numericView);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textdB);
			this.Controls.Add(this.pictureShapes);
			this.Controls.Add(this.labelEdgeZero);
			this.Controls.Add(this.trackdB);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "Compute Edge Readings";
			this.KeyDown += this.Form1_KeyDown;

			((System.ComponentModel.ISupportInitialize)(this.trackdB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureShapes)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
