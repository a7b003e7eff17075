namespace ComputeEdgeReadings
{
	using System;
	using System.Windows.Forms;

	partial class FormSettings
	{
		private System.ComponentModel.IContainer components = null;

		private Label labelViews;
		private NumericUpDown numericViews;
		private Label labelPositions;
		private NumericUpDown numericPositions;
		private Label labelDegreesRange;
		private NumericUpDown numericDegreesRange;
		private Label labelRange;
		private NumericUpDown numericRange;
		private Label labelFWHM;
		private NumericUpDown numericFWHM;
		private Label labelDiameter;
		private NumericUpDown numericDiameter;
		private Button buttonOK;
		private Button buttonCancel;

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.labelViews = new System.Windows.Forms.Label();
			this.numericViews = new System.Windows.Forms.NumericUpDown();
			this.labelPositions = new System.Windows.Forms.Label();
			this.numericPositions = new System.Windows.Forms.NumericUpDown();
			this.labelDegreesRange = new System.Windows.Forms.Label();
			this.numericDegreesRange = new System.Windows.Forms.NumericUpDown();
			this.labelRange = new System.Windows.Forms.Label();
			this.numericRange = new System.Windows.Forms.NumericUpDown();
			this.labelFWHM = new System.Windows.Forms.Label();
			this.numericFWHM = new System.Windows.Forms.NumericUpDown();
			this.labelDiameter = new System.Windows.Forms.Label();
			this.numericDiameter = new System.Windows.Forms.NumericUpDown();
			this.buttonOK     = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();

			((System.ComponentModel.ISupportInitialize)(this.numericViews)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPositions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDegreesRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFWHM)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDiameter)).BeginInit();
			this.SuspendLayout();
			// 
			// labelViews
			// 
			this.labelViews.AutoSize = true;
			this.labelViews.Location = new System.Drawing.Point(12, 16);
			this.labelViews.Name = "labelViews";
			this.labelViews.Text = "Views";
			// 
			// numericViews
			// 
			this.numericViews.Location = new System.Drawing.Point(110, 14);
			this.numericViews.Maximum = 10000;
			this.numericViews.Minimum = 1;
			this.numericViews.Name = "numericViews";
			this.numericViews.Size = new System.Drawing.Size(100, 20);
			this.numericViews.TabIndex = 0;
			// 
			// labelPositions
			// 
			this.labelPositions.AutoSize = true;
			this.labelPositions.Location = new System.Drawing.Point(12, 44);
			this.labelPositions.Name = "labelPositions";
			this.labelPositions.Text = "Positions";
			// 
			// numericPositions
			// 
			this.numericPositions.Location = new System.Drawing.Point(110, 42);
			this.numericPositions.Maximum = 10000;
			this.numericPositions.Minimum = 1;
			this.numericPositions.Name = "numericPositions";
			this.numericPositions.Size = new System.Drawing.Size(100, 20);
			this.numericPositions.TabIndex = 1;
			// 
			// labelDegreesRange
			// 
			this.labelDegreesRange.AutoSize = true;
			this.labelDegreesRange.Location = new System.Drawing.Point(12, 72);
			this.labelDegreesRange.Name = "labelDegreesRange";
			this.labelDegreesRange.Text = "Degrees range";
			// 
			// numericDegreesRange
			// 
			this.numericDegreesRange.DecimalPlaces = 1;
			this.numericDegreesRange.Location = new System.Drawing.Point(110, 70);
			this.numericDegreesRange.Maximum = 360;
			this.numericDegreesRange.Name = "numericDegreesRange";
			this.numericDegreesRange.Size = new System.Drawing.Size(100, 20);
			this.numericDegreesRange.TabIndex = 2;
			// 
			// labelRange
			// 
			this.labelRange.AutoSize = true;
			this.labelRange.Location = new System.Drawing.Point(12, 100);
			this.labelRange.Name = "labelRange";
			this.labelRange.Text = "Range (mm)";
			// 
			// numericRange
			// 
			this.numericRange.DecimalPlaces = 1;
			this.numericRange.Location = new System.Drawing.Point(110, 98);
			this.numericRange.Maximum = 10000;
			this.numericRange.Name = "numericRange";
			this.numericRange.Size = new System.Drawing.Size(100, 20);
			this.numericRange.TabIndex = 3;
			// 
			// labelFWHM
			// 
			this.labelFWHM.AutoSize = true;
			this.labelFWHM.Location = new System.Drawing.Point(12, 128);
			this.labelFWHM.Name = "labelFWHM";
			this.labelFWHM.Text = "FWHM (mm)";
			// 
			// numericFWHM
			// 
			this.numericFWHM.DecimalPlaces = 4;
			this.numericFWHM.Location = new System.Drawing.Point(110, 126);
			this.numericFWHM.Maximum = 100;
			this.numericFWHM.Name = "numericFWHM";
			this.numericFWHM.Size = new System.Drawing.Size(100, 20);
			this.numericFWHM.TabIndex = 4;
			// 
			// labelDiameter
			// 
			this.labelDiameter.AutoSize = true;
			this.labelDiameter.Location = new System.Drawing.Point(12, 156);
			this.labelDiameter.Name = "labelDiameter";
			this.labelDiameter.Text = "Diameter (mm)";
			// 
			// numericDiameter
			// 
			this.numericDiameter.DecimalPlaces = 1;
			this.numericDiameter.Location = new System.Drawing.Point(110, 154);
			this.numericDiameter.Maximum = 10000;
			this.numericDiameter.Name = "numericDiameter";
			this.numericDiameter.Size = new System.Drawing.Size(100, 20);
			this.numericDiameter.TabIndex = 5;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(54, 188);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 6;
			this.buttonOK.Text = "OK";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(135, 188);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 7;
			this.buttonCancel.Text = "Cancel";
			// 
			// FormSettings
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(224, 223);
			this.Controls.Add(this.labelViews);
			this.Controls.Add(this.numericViews);
			this.Controls.Add(this.labelPositions);
			this.Controls.Add(this.numericPositions);
			this.Controls.Add(this.labelDegreesRange);
			this.Controls.Add(this.numericDegreesRange);
			this.Controls.Add(this.labelRange);
			this.Controls.Add(this.numericRange);
			this.Controls.Add(this.labelFWHM);
			this.Controls.Add(this.numericFWHM);
			this.Controls.Add(this.labelDiameter);
			this.Controls.Add(this.numericDiameter);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Customise the machine";

			((System.ComponentModel.ISupportInitialize)(this.numericViews)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericPositions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDegreesRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericFWHM)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericDiameter)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
