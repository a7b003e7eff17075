/*
 * Drives the edge-reading tool's Form1 through its private members, which Get, Set and Call reach
 * by name, while Answer runs actions that raise dialogs and returns the messages they showed. Each
 * test starts with a new form on the Prototype machine at 40 dB and its own temporary folder;
 * Dispose removes both and restores the thread culture. Readings are computed in the background,
 * so tests wait on the computing flag and the timer before they check them. Tests run one at a
 * time because they share the saved user settings and the thread culture.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComputeEdgeReadings;
using Xunit;
using static Dialogs;
using UserSettings = ComputeEdgeReadings.Properties.Settings;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests : IDisposable
{
	// A centred circle of radius 0.25 and density 10 reads 0.08 * 10 * 0.5 * mmRadius at the centre.
	const double density = 10, radius = 0.25;

	readonly Form1 form;
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own folder, named by a
	/// fresh Guid.
	/// </summary>
	readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
	/// <summary>
	/// Captured before any test calls UseDecimalComma, so that Dispose can put the original culture
	/// back.
	/// </summary>
	readonly CultureInfo culture = Thread.CurrentThread.CurrentCulture;

	public Form1Tests()
	{
		// These are set before Form1 is built so that each test starts from the Prototype geometry
		// and a 40 dB gain, whatever an earlier test saved.
		UserSettings.Default.machine = (int) Settings.Machine.Prototype;
		UserSettings.Default.dbGain = 40;
		form = new Form1();
		Directory.CreateDirectory(folder);
	}

	public void Dispose()
	{
		form.Dispose();
		Directory.Delete(folder, true);
		Thread.CurrentThread.CurrentCulture = culture;
	}

	/// <summary>A culture whose decimal mark is the comma that also separates the readings.</summary>
	static void UseDecimalComma()
	{
		Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
	}

	internal Settings Settings { get { return Get<Settings>(form, "settings"); } }
	double[][] Readings { get { return Get<double[][]>(form, "shapeEdgeReadings"); } }

	void WaitForReadings()
	{
		// Messages are pumped so the timer and completion handlers can run on this thread. The
		// loop has no time limit and spins until neither the computation nor the timer is active.
		while (Get<bool>(form, "computing") || Get<System.Windows.Forms.Timer>(form, "timer").Enabled) {
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}

	/// <summary>Gives Form1 its shapes as LoadXLS does, and waits for the readings.</summary>
	void LoadShapes(params Shape[] shapes)
	{
		// The loaded flags are set before drawing and computing, in the same order that a
		// successful spreadsheet load sets them.
		Set(form, "shapes", shapes);
		Set(form, "fileLoaded", true);
		Set(form, "shapesLoaded", true);
		Call(form, "DrawShapes");
		Call(form, "ComputeEdgeValues");
		WaitForReadings();
	}

	void AssertCircleReadings(int views, int positions, double mmRadius)
	{
		Assert.Equal(views, Readings.Length);
		foreach (double[] view in Readings) {
			Assert.Equal(positions, view.Length);
			// The middle position's ray runs through the centre, so it reads 0.08 * density *
			// chord in mm. For Prototype, mmRadius 120 gives a 60 mm chord and 0.08 * 10 * 60 =
			// 48, checked to whole units. Position 0 lies beyond the circle and must read 0 to six
			// places.
			Assert.Equal(0.08 * density * 2 * radius * mmRadius, view[positions / 2], 0);
			Assert.Equal(0, view[0], 6);
		}
	}

	Bitmap Paint(string handler, string control)
	{
		// The handler paints into an off-screen bitmap the size of the control, so its pixels can
		// be read back without showing the form.
		var picture = Get<PictureBox>(form, control);
		var bitmap = new Bitmap(picture.Width, picture.Height);
		using (Graphics g = Graphics.FromImage(bitmap)) {
			Call(form, handler, picture, new PaintEventArgs(g, new Rectangle(Point.Empty, picture.Size)));
		}
		return bitmap;
	}

	string Open(string fileName)
	{
		// The shown messages are joined into one string, so "" means the file opened without
		// complaint.
		return string.Join("", Answer(() => Call(form, "toolStripOpen_Click", form, EventArgs.Empty), fileName: fileName));
	}

	void Customise(DialogResult result)
	{
		// Views 90, Positions 100, Range 200 and Diameter 200 are entered, while degrees range and
		// FWHM keep the current machine's values. The chosen result then closes the dialog.
		Answer(() => Call(form, "toolStripButtonCustomise_Click", form, EventArgs.Empty), fill: dialog => {
			Get<NumericUpDown>(dialog, "numericViews").Value = 90;
			Get<NumericUpDown>(dialog, "numericPositions").Value = 100;
			Get<NumericUpDown>(dialog, "numericRange").Value = 200;
			Get<NumericUpDown>(dialog, "numericDiameter").Value = 200;
			dialog.DialogResult = result;
		});
	}

	[Fact]
	public void ShapesAreComputedIntoReadingsForEveryView()
	{
		LoadShapes(new Circle(0, 0, radius, density));

		AssertCircleReadings(180, 160, 120);
		Assert.True(Get<ToolStripButton>(form, "toolStripButtonSave").Enabled);
	}

	static string Sheet(string name)
	{
		return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
	}

	static int Grey(double density)
	{
		// The expected shade for a density is 128 + 12 * log2(density), truncated. For 1000 that
		// is 128 + 119 = 247, and for 100 it is 128 + 79 = 207.
		return 128 + (int) (12 * Math.Log(density, 2));
	}

	Color ShapePixel(string map, double x, double y)
	{
		int width = Get<PictureBox>(form, "pictureShapes").Width;
		// Maps unit-circle coordinates to a pixel: x from -1 to 1 runs left to right, y from 1 to
		// -1 runs top to bottom. For example, (-0.4, 0.4) lands at 0.3 * width on both axes.
		return Get<Bitmap>(form, map).GetPixel((int) (width * (1 + x) / 2), (int) (width * (1 - y) / 2));
	}

	[Fact]
	public void AShapeSheetIsDrawnWithOverlapsSummedAndComputed()
	{
		Assert.Empty(Answer(() => Call(form, "LoadXLS", Sheet("shapes.xls"))));
		WaitForReadings();

		Assert.Equal(new[] { typeof(Circle), typeof(Ellipse), typeof(Square), typeof(RectShape), typeof(Circle), typeof(Triangle) },
		             Get<Shape[]>(form, "shapes").Select(shape => shape.GetType()));
		Assert.Equal(Grey(1000), ShapePixel("shapeMap", -0.4, 0.4).R);
		Assert.Equal(Grey(100), ShapePixel("shapeMap", 0.55, -0.4).R);
		// Two shapes of density 100 overlap at this point, and their densities add to 200.
		Assert.Equal(Grey(100 + 100), ShapePixel("shapeMap", 0.4, -0.4).R);
		Assert.Equal(Grey(300), ShapePixel("shapeMap", 0, 0).R);
		// A density between -1 and 1 stays on its own side of the background.
		Assert.Equal(128, ((Color) Call(form, "DensityToGrey", 0.5)).R);
		Assert.Equal(128, ((Color) Call(form, "DensityToGrey", -0.5)).R);
		Assert.All(Readings, view => Assert.True(view.Max() > 0));
		Assert.True(Get<ToolStripButton>(form, "toolStripButtonSave").Enabled);
	}

	[Theory]
	[InlineData("bad-row.xls", "Error in row 2:  circle, dense, 0, 0, 0.1")]
	[InlineData("missing-column.xls", "Can't find all Excel columns - should include:")]
	[InlineData("no-rows.xls", "No shapes found in file")]
	public void ShapeSheetErrorsAreReported(string sheet, string message)
	{
		Call(form, "LoadXLS", Sheet("shapes.xls"));
		WaitForReadings();

		// A good sheet is loaded first, so the failed load can be checked against what was already
		// there. The error must be the only message.
		Assert.StartsWith(message, Assert.Single(Answer(() => Call(form, "LoadXLS", Sheet(sheet)))));
		WaitForReadings();
		// A bad row or a missing column leaves the six earlier shapes in place, while a sheet with
		// no rows leaves none.
		Assert.Equal(sheet == "no-rows.xls" ? 0 : 6, Get<Shape[]>(form, "shapes").Length);
	}

	[Fact]
	public void HoldingTheMouseDownMagnifiesAroundThatPoint()
	{
		Call(form, "LoadXLS", Sheet("shapes.xls"));
		WaitForReadings();
		var picture = Get<PictureBox>(form, "pictureShapes");
		// Down on the centre of the circle of radius 0.2 at (-0.4, 0.4); 0.3 to its right is outside it.
		var down = new MouseEventArgs(MouseButtons.Left, 1, (int) (picture.Width * 0.3), (int) (picture.Width * 0.3), 0);

		Call(form, "pictureShapes_MouseDown", picture, down);
		Assert.True(Get<bool>(form, "magnify"));
		Assert.Equal(Grey(1000), ShapePixel("magnifyMap", -0.4, 0.4).R);
		// 0.3 to the right of the centre, the magnified map still shows the circle while the plain
		// map does not. This shows the zoom is centred on the pressed point.
		Assert.Equal(Grey(1000), ShapePixel("magnifyMap", -0.1, 0.4).R);
		Assert.NotEqual(Grey(1000), ShapePixel("shapeMap", -0.1, 0.4).R);

		Call(form, "pictureShapes_MouseUp", picture, down);
		Assert.False(Get<bool>(form, "magnify"));
	}

	[Fact]
	public void SpaceCancelsTheComputationAndDropsItsReadings()
	{
		Set(form, "shapes", new Shape[] { new Circle(0, 0, radius, density) });
		Call(form, "ComputeEdgeValues");
		var space = new KeyEventArgs(Keys.Space);
		// Space is sent before any waiting, so it arrives while the computation started just above
		// may still be running.
		Call(form, "Form1_KeyDown", form, space);
		WaitForReadings();

		Assert.True(space.Handled);
		Assert.False(Get<bool>(form, "shapesLoaded"));
		Assert.False(Get<ToolStripButton>(form, "toolStripButtonSave").Enabled);
	}

	[Fact]
	public void TheViewBoxDbSliderAndMouseShowOneViewsReadings()
	{
		LoadShapes(new Circle(0, 0, radius, density));
		var view = Get<NumericUpDown>(form, "numericView");
		var trackdB = Get<TrackBar>(form, "trackdB");
		var scale = Get<Label>(form, "labelEdgeScale");
		int middle = Get<PictureBox>(form, "pictureShapes").Width / 2;
		int width = Get<PictureBox>(form, "pictureEdge").Width;
		// The highest plotted point of view 0, and where its peak reading should be at a gain.
		Func<int> plotTop = () => {
			Bitmap plot = Paint("pictureEdge_Paint", "pictureEdge");
			return Enumerable.Range(0, 512).First(y => Enumerable.Range(0, width).Any(x =>
				plot.GetPixel(x, y).ToArgb() == Color.Blue.ToArgb()));
		};
		// This is the plot row expected for view 0's peak at a gain of dB. For example, a peak
		// near 48 at 40 dB gives 48 * 100 / 300 = 16, so row 240.
		Func<double, int> peak = dB => 256 - (int) (Readings[0].Max() * Math.Pow(10, dB / 20) / 300);

		view.Value = 90;
		Assert.Equal(Color.LightGreen.ToArgb(), Paint("pictureShapes_Paint", "pictureShapes").GetPixel(middle, 60).ToArgb());
		view.Value = 0;
		Assert.NotEqual(Color.LightGreen.ToArgb(), Paint("pictureShapes_Paint", "pictureShapes").GetPixel(middle, 60).ToArgb());

		// At 40 dB the scale label reads "500-". Raising the gain to 50 dB changes it to "200-"
		// and moves it higher.
		Assert.Equal("500-", scale.Text);
		Assert.Equal(peak(40), plotTop());
		int top = scale.Top;
		trackdB.Value = 50;
		Assert.Equal("50", Get<TextBox>(form, "textdB").Text);
		Assert.Equal("200-", scale.Text);
		Assert.True(scale.Top < top);
		Assert.Equal(peak(50), plotTop());

		// A point just right of the plot's middle reads as position 80 of 160. The readout shows
		// that reading of view 0 to two decimals.
		Call(form, "pictureEdge_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, width / 2 + 1, 100, 0));
		Assert.Equal("80", Get<ToolStripLabel>(form, "toolStripLabelEdgeX").Text);
		Assert.Equal(string.Format("{0:f2}", Readings[0][80]), Get<ToolStripLabel>(form, "toolStripLabelEdgeY").Text);
		// A held button reports points beyond the plot, which leave the readout as it was.
		Call(form, "pictureEdge_MouseMove", form, new MouseEventArgs(MouseButtons.Left, 0, -50, 100, 0));
		Call(form, "pictureEdge_MouseMove", form, new MouseEventArgs(MouseButtons.Left, 0, width + 50, 100, 0));
		Assert.Equal("80", Get<ToolStripLabel>(form, "toolStripLabelEdgeX").Text);
	}

	[Fact]
	public void SavedReadingsOpenAgainWithTheirSettings()
	{
		// Saving under the de-DE culture checks that the file's decimal points are not written as
		// commas, which would clash with the separator.
		UseDecimalComma();
		LoadShapes(new Circle(0, 0, radius, density));
		string fileName = Path.Combine(folder, "readings.csv");

		Answer(() => Call(form, "toolStripButtonSave_Click", form, EventArgs.Empty), fileName: fileName);
		string[] lines = File.ReadAllLines(fileName);
		Assert.StartsWith(";", lines[0]);
		Assert.Equal("Version=1, Machine=Prototype", lines[1]);
		Assert.Equal(2 + 180, lines.Length);
		Assert.Equal(160, lines[2 + 3].Split(',').Length);
		Assert.Equal(Readings[3][80].ToString("f3", CultureInfo.InvariantCulture), lines[2 + 3].Split(',')[80]);

		Call(form, "toolStripButtonClear_Click", form, EventArgs.Empty);
		// After Clear, the saved file reopens as external readings rounded to three places. The
		// view box tops out at 179 for 180 views, and the window title becomes the file name.
		Assert.Equal("", Open(fileName));
		var external = Get<double[][]>(form, "externalEdgeReadings");
		Assert.Equal(180, external.Length);
		Assert.Equal(Math.Round(Readings[3][80], 3), external[3][80]);
		Assert.Equal(179, Get<NumericUpDown>(form, "numericView").Maximum);
		Assert.Equal(fileName, form.Text);
	}

	[Fact]
	public void AnotherToolsSettingsLineMakesACustomMachine()
	{
		Customise(DialogResult.OK);
		UseDecimalComma();
		// Beside the sheets: Mono's file dialog, opened twice, keeps the first file's folder for
		// the next run, and shows a message that no test answers where that folder is gone.
		string fileName = Sheet("custom.csv");
		// Two data lines of three values become a custom machine with 2 views and 3 positions. The
		// other geometry comes from the header, and row 1, column 1 holds 5.
		File.WriteAllLines(fileName, new[] {
			"Version=1, Machine=Custom, DegreesRange=90, mmRange=100, mmFWHM=1.5, mmDiameter=200",
			"1,2,3", "4,5,6" });

		Open(fileName);

		// Index 0 of the machine list is Custom; Clear's test shows Prototype at index 1.
		Assert.Equal(0, Get<ToolStripComboBox>(form, "toolStripComboMachine").SelectedIndex);
		Assert.Equal(new[] { 2, 3, 90.0, 100, 1.5, 200 }, new[] { Settings.Views, Settings.Positions,
			Settings.DegreesRange.Value, Settings.mmRange.Value, Settings.mmFWHM.Value, Settings.mmDiameter.Value });
		Assert.Equal(5, Get<double[][]>(form, "externalEdgeReadings")[1][1]);

		// A spreadsheet then brings back the customised machine and its view limit.
		Assert.Equal("", Open(Sheet("shapes.xls")));
		WaitForReadings();
		// The 90 views entered through Customise give a highest view of 89.
		Assert.Equal(89, Get<NumericUpDown>(form, "numericView").Maximum);
		File.Delete(fileName);
	}

	[Fact]
	public void ClearDropsTheReadingsAndMakesTheMachineValid()
	{
		string fileName = Path.Combine(folder, "plain.csv");
		// A file with no header line still loads as readings, which enables Clear.
		File.WriteAllLines(fileName, new[] { "1,2,3", "4,5,6" });
		Open(fileName);
		Assert.True(Get<ToolStripButton>(form, "toolStripButtonClear").Enabled);

		Call(form, "toolStripButtonClear_Click", form, EventArgs.Empty);

		Assert.False(Get<bool>(form, "fileLoaded"));
		Assert.False(Get<ToolStripButton>(form, "toolStripButtonClear").Enabled);
		// Clearing a loaded file also puts the machine back to Prototype, shown at index 1.
		Assert.Equal(Settings.Machine.Prototype, Settings.CT_Machine);
		Assert.Equal(1, Get<ToolStripComboBox>(form, "toolStripComboMachine").SelectedIndex);
	}

	[Theory]
	[InlineData("1,2,3|4,x,6", "Invalid sample \"x\" at column 2 of line 3")]
	[InlineData("1,2,3|4,5", "Invalid image width 2 on line 3")]
	[InlineData("Version=1, Machine=E320", "No edge readings found in file")]
	[InlineData("Version=1, Views=90|1,2,3", "Unrecognised category \"views\"")]
	public void BadReadingsAreReported(string rows, string message)
	{
		string fileName = Path.Combine(folder, "bad.csv");
		File.WriteAllLines(fileName, new[] { "; comment" }.Concat(rows.Split('|')));

		Assert.Equal(message, Open(fileName));
		// No rejected file leaves readings loaded.
		Assert.False(Get<bool>(form, "fileLoaded"));
		// Closing saves the settings, which the rejected file left whole.
		form.Dispose();
	}

	[Fact]
	public void PickingAMachineAppliesItsGeometryAndRecomputes()
	{
		LoadShapes(new Circle(0, 0, radius, density));

		// Changing the selection alone triggers the new geometry and a recompute, with no further
		// call.
		Get<ToolStripComboBox>(form, "toolStripComboMachine").SelectedIndex = (int) Settings.Machine.E320;
		WaitForReadings();

		Assert.Equal(539, Get<NumericUpDown>(form, "numericView").Maximum);
		// E320 has 540 views of 480 positions, and mmRadius 160 gives a middle reading of 0.08 *
		// 10 * 80 = 64.
		AssertCircleReadings(540, 480, 160);
	}

	[Fact]
	public void CustomisingMakesACustomMachineAndCancelChangesNothing()
	{
		LoadShapes(new Circle(0, 0, radius, density));

		// Cancel keeps the Prototype machine and its 180 views of readings.
		Customise(DialogResult.Cancel);
		Assert.Equal(Settings.Machine.Prototype, Settings.CT_Machine);
		Assert.Equal(180, Readings.Length);

		Customise(DialogResult.OK);
		WaitForReadings();
		Assert.Equal(Settings.Machine.Custom, Settings.CT_Machine);
		Assert.Equal(0, Get<ToolStripComboBox>(form, "toolStripComboMachine").SelectedIndex);
		Assert.Equal(89, Get<NumericUpDown>(form, "numericView").Maximum);
		// Diameter 200 gives mmRadius 100, so the middle reading is 0.08 * 10 * 50 = 40.
		AssertCircleReadings(90, 100, 100);
	}

	[Fact]
	public void TheMachineCustomValuesAndGainAreKeptForTheNextRun()
	{
		Customise(DialogResult.OK);
		Get<TrackBar>(form, "trackdB").Value = 55;
		// Closing the form saves its settings, and Reload reads them back, so a new form starts
		// with the custom machine, 90 views, a 200 mm diameter and 55 dB.
		form.Dispose();
		UserSettings.Default.Reload();

		using (var next = new Form1()) {
			var settings = Get<Settings>(next, "settings");
			Assert.Equal(Settings.Machine.Custom, settings.CT_Machine);
			Assert.Equal(90, settings.Views);
			Assert.Equal(200, settings.mmDiameter);
			Assert.Equal(55, Get<TrackBar>(next, "trackdB").Value);
		}
	}
}
