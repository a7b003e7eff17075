/*
 * Shows a dialog whose six spin boxes start from the given Settings and whose read-only properties
 * report the boxes' current values. The caller reads those properties once the dialog closes with
 * OK; the Settings object is not written to here.
 */
using System.Windows.Forms;

namespace ComputeEdgeReadings
{
	/// <summary>
	/// Edits the custom machine, starting from the current settings. The values are read back
	/// after OK.
	/// </summary>
	internal partial class FormSettings : Form
	{
		public int Views { get { return (int) numericViews.Value; } }
		public int Positions { get { return (int) numericPositions.Value; } }
		public double DegreesRange { get { return (double) numericDegreesRange.Value; } }
		public double Range { get { return (double) numericRange.Value; } }
		public double FWHM { get { return (double) numericFWHM.Value; } }
		public double Diameter { get { return (double) numericDiameter.Value; } }

		public FormSettings(Settings settings)
		{
			InitializeComponent();

			numericViews.Value        = settings.Views;
			numericPositions.Value    = settings.Positions;
			// An unset nullable value starts its box at 0, and NumericUpDown throws if a value
			// lies outside its Minimum to Maximum range.
			numericDegreesRange.Value = (decimal) settings.DegreesRange.GetValueOrDefault();
			numericRange.Value        = (decimal) settings.mmRange.GetValueOrDefault();
			numericFWHM.Value         = (decimal) settings.mmFWHM.GetValueOrDefault();
			numericDiameter.Value     = (decimal) settings.mmDiameter.GetValueOrDefault();
		}
	}
}
