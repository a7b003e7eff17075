/*
 * Loads shapes from an Excel sheet, or ready-made edge readings from a CSV file, and plots one
 * view of the readings next to a drawing of the shapes. For shapes, LoadXLS builds each shape with
 * CreateShape, DrawShapes paints them, and ComputeEdgeValues starts a background thread whose
 * ComputeBeamViews fills shapeEdgeReadings one view per parallel iteration. The worker threads and
 * the UI share the progress, abort and computing fields; a 100 ms WinForms timer polls progress
 * and the thread, then restores the controls when the thread ends. pictureEdge_Paint and the mouse
 * readout plot shapeEdgeReadings when shapesLoaded is set, and externalEdgeReadings otherwise.
 * Changing the machine or its custom settings goes through Recompute, which resizes the arrays and
 * reruns the computation.
 */
using ImgUtils;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using CTMath;

namespace ComputeEdgeReadings
{
	public partial class Form1 : Form
	{
		#region Private Data

		/// <summary>
		/// Zoom factor used while the mouse is held on the shape picture; ScaleOutline,
		/// ScaleShapeBounds and DrawShapes all scale by it.
		/// </summary>
		const int magnification = 5;
		/// <summary>
		/// Grey level of an empty background; GreyToDensity maps it to density 0, and DensityToGrey
		/// maps 0 back to it.
		/// </summary>
		const int backLevel = 128;

		/// <summary>
		/// Filled only by LoadXLS; read concurrently by the worker threads in ComputeBeamView and
		/// by DrawShapes on the UI thread.
		/// </summary>
		Shape[] shapes;
		/// <summary>
		/// Normal drawing, which DrawShapes also samples so that overlapping shapes add their
		/// densities. magnifyMap is redrawn on each mouse-down and only reuses the colours cached
		/// on the shapes.
		/// </summary>
		Bitmap shapeMap;
		Bitmap magnifyMap;
		bool magnify = false;
		/// <summary>
		/// Click position normalised to -1..1 about the picture centre, with X negated: with
		/// halfWidth 256, a click at x = 0 gives X = 1.
		/// </summary>
		PointF mouseOffset;
		/// <summary>
		/// fileLoaded is set for either kind of data, shapesLoaded only for shapes; fileLoaded
		/// without shapesLoaded means the CSV readings are plotted.
		/// </summary>
		bool fileLoaded = false;
		bool shapesLoaded = false;
		Rectangle shapeRect;
		float halfWidth;
		/// <summary>
		/// Both are indexed [view][position].
		/// </summary>
		double[][] shapeEdgeReadings;
		double[][] externalEdgeReadings;
		/// <summary>
		/// Pixels per edge-reading unit; set by WriteEdgeScale from the dB slider.
		/// </summary>
		double edgeGain;

		/// <summary>
		/// A 1% change in photons moves an edge value by 40 units, since ctLogsFactor * ln(1.01) =
		/// 40; the factor is about 4020.
		/// </summary>
		readonly double ctLogsFactor = 40 / Math.Log(1.01);
		Brush backBrush = new SolidBrush(Color.FromArgb(backLevel, backLevel, backLevel));
		HatchBrush hatchBrush = new HatchBrush(HatchStyle.SolidDiamond, Color.Gray, Color.DarkGray);
		BeamGen beamGen;
		Thread beamThread;
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		/// <summary>
		/// Incremented by the worker threads with Interlocked and read by timer_Tick on the UI
		/// thread.
		/// </summary>
		int progress;
		int lastProgress;
		/// <summary>
		/// Set by the Space key; the worker loops stop on it, and timer_Tick waits for the thread
		/// and then discards the results.
		/// </summary>
		bool abort;
		string sourceFile;
		/// <summary>
		/// Blocks a second computation from starting while one runs, and suppresses the mouse
		/// readout while the arrays are being written.
		/// </summary>
		bool computing;
		EdgeStream edgeStream = new EdgeStream();
		Settings settings = new Settings();

		#endregion Private Data

		#region Constructor and Dispose

		/// <summary>
		/// InitializeComponent must come first because the bitmaps and halfWidth take their sizes
		/// from pictureShapes.
		/// </summary>
		public Form1()
		{
			InitializeComponent();

			CreateShapeArrays();

			// 32 bpp, since Mono's libgdiplus draws nothing where a 24 bpp bitmap exactly covers a
			// double-buffered picture.
			shapeMap = new Bitmap(pictureShapes.Width, pictureShapes.Height,
								  PixelFormat.Format32bppRgb);

			magnifyMap = new Bitmap(pictureShapes.Width, pictureShapes.Height,
									PixelFormat.Format32bppRgb);

			shapeRect = new Rectangle(0, 0, pictureShapes.Width, pictureShapes.Height);
			halfWidth = pictureShapes.Width / 2f;

			// Shows the designer value of 40; assigning the saved gain below raises ValueChanged,
			// which refreshes this box again.
			textdB.Text = trackdB.Value.ToString();

			comboBeam.SelectedIndex = 0;

			// Selecting an item raises comboMachine_SelectedIndexChanged, which applies that
			// machine to settings.
			toolStripComboMachine.SelectedIndex = (int) settings.CT_Machine;

			beamGen = new BeamGen(settings.UnitCircleFWHM);			
			SetMaxViews();

			// ValueChanged is not raised when the saved gain equals the current value, so
			// WriteEdgeScale is also called directly to set edgeGain and the scale label.
			trackdB.Value = Properties.Settings.Default.dbGain;
			WriteEdgeScale();

			timer.Interval = 100;
			timer.Tick += timer_Tick;
		}

		/// <summary>
		/// Runs on the UI thread. progress is copied once, so that the comparison and the bar
		/// update use the same value even while the workers keep incrementing it.
		/// </summary>
		void timer_Tick(object sender, EventArgs e)
		{
			int currentProgress = progress;
			if (currentProgress != lastProgress) {
				toolStripProgressBar.Value = currentProgress;
				lastProgress = currentProgress;
			}

			// On cancel, the UI thread blocks until the worker has left its loops, polling every
			// 50 ms, so the thread is never still writing when the results are discarded.
			if (abort) {
				while (beamThread.IsAlive) {
					Thread.Sleep(50);
				}
			}

			if (beamThread.IsAlive) {
				return;
			}

			UseWaitCursor = false;
			timer.Stop();

			// An aborted run leaves nothing plotted; a finished run marks shapes and readings as
			// present.
			fileLoaded = !abort;
			shapesLoaded = !abort;
			EnableGui(GuiState.Normal);
			pictureEdge.Invalidate();
			toolStripProgressBar.Value = 0;
		}

		/// <summary>
		/// Busy disables every input. External behaves like Normal, except that the machine combo
		/// stays disabled while CSV readings are shown.
		/// </summary>
		enum GuiState { Normal, Busy, External };

		void EnableGui (GuiState state)
		{
			bool enable = state != GuiState.Busy;

			toolStripButtonOpen.Enabled     = enable;
			toolStripButtonClear.Enabled    = fileLoaded & enable;
			toolStripButtonSave.Enabled     = shapesLoaded & enable;
			toolStripButtonCustomise.Enabled = enable;
			toolStripComboMachine.Enabled   = state == GuiState.Normal;
			comboBeam.Enabled               = enable & shapesLoaded;
			trackdB.Enabled                 = enable;
			numericView.Enabled             = enable;
			pictureShapes.Enabled           = enable;
		}

		/// <summary>
		/// Keeps the existing arrays, together with their readings, when the view and position
		/// counts are unchanged; otherwise it allocates zeroed arrays and the old readings are
		/// lost.
		/// </summary>
		void CreateShapeArrays ()
		{
			int views  = settings.Views;
			int values = settings.Positions;

			if (shapeEdgeReadings != null &&
				shapeEdgeReadings.GetLength(0) == views &&
				shapeEdgeReadings[0].Length == values) {
				return;
			}

			shapeEdgeReadings = new double[views][];

			for (int i = 0; i < views; i++) {
				shapeEdgeReadings[i] = new double[values];
			}
		}

		#endregion Constructor and Dispose

		#region Beam Generation

		/// <summary>
		/// Scales a line integral from unit-circle coordinates to mm and applies 0.08 per mm.
		/// PhotonsToEdgeValues is its exact inverse: for one ray of intensity 1, the reading equals
		/// 0.08 * mmRadius * lineIntegral. With several rays, the readings are summed in photon
		/// space before the log is taken.
		/// </summary>
		double AttenuationToPhotons (double sample)
		{
			sample *= settings.mmRadius;
			double attenuation = sample * 0.08;
			return Math.Exp(attenuation / ctLogsFactor);
		}

		double PhotonsToEdgeValues (double photons)
		{
			return ctLogsFactor * Math.Log(photons);
		}

		/// <summary>
		/// Runs on beamThread. Each iteration writes only its own view's array, so the iterations
		/// share nothing but progress and the read-only shapes. Break stops further views from
		/// being scheduled once abort is set, and computing is cleared only after every started
		/// iteration has returned.
		/// </summary>
		void ComputeBeamViews ()
		{
			Parallel.For(0, settings.Views, (i, loopState) => {
				if (abort) {
					loopState.Break();
					return;
				}

				ComputeBeamView(i);
				Interlocked.Increment(ref progress);
			});

			computing = false;
		}

		/// <summary>
		/// For a given view, the edge values are computed.
		/// </summary>
		/// <param name="view">view in range 0 .. Views-1</param>
		int ComputeBeamView (int view)
		{
			// Readings are taken at Positions evenly spaced offsets centred on the rotation
			// centre. For example, mmRange 100, Positions 5 and mmRadius 50 give increment = -0.4
			// and increment0 = 0.8, so the offsets are 0.8, 0.4, 0, -0.4 and -0.8.
			double theta = settings.ViewTheta(view);
			Ray[] rays;
			rays = beamGen.GetBeam(theta);

			double[] readings = shapeEdgeReadings[view];

			double    increment = -(double) settings.mmRange.Value / settings.Positions;
			increment /= settings.mmRadius;
			double increment0 = -increment * (settings.Positions - 1) / 2;

			// increment0D holds the start offset and incrementD holds the per-position step, each
			// rotated to the view angle below.
			PointD increment0D = new PointD(0, increment0);
			PointD  incrementD = new PointD(0, increment);

			increment0D.Rotate(theta);
			incrementD.Rotate(theta);

			// The rays are moved in place: first to the starting offset, then by one step after
			// each position.
			int i;
			for (i = 0; i < rays.Length; i++) {
				rays[i].Translate(increment0D);
			}

			int position, j, k;

			for (position = 0; position < settings.Positions; position++)
			{
				if (abort) {
					return 0;
				}

				double photons = 0.0;

				for (j = 0; j < rays.Length; j++) {
					double lineIntegral = 0;

					foreach (Shape shape in shapes) {
						lineIntegral += shape.Attenuation(rays[j]);
					}

					// Each ray's transmitted photons are weighted by its intensity and summed
					// before the single conversion back to an edge value.
					photons += AttenuationToPhotons(lineIntegral) * rays[j].Intensity;
				}

				readings[position] = PhotonsToEdgeValues(photons);

				for (k = 0; k < rays.Length; k++) {
					rays[k].Translate(incrementD);
				}
			}
			return 0;
		}

		/// <summary>
		/// The flags and the counter are reset before the thread starts, so neither the worker nor
		/// the timer can see values left from a previous run.
		/// </summary>
		void ComputeEdgeValues ()
		{
			if (computing) {
				return;
			}

			computing = true;
			EnableGui(GuiState.Busy);
			// The focused control may just have been disabled (under Mono, focus is then lost), and
			// the form itself must still take the Space that cancels.
			Focus();
			UseWaitCursor = true;
			abort    = false;
			progress = 0;

			beamThread = new Thread(ComputeBeamViews);
			// A background thread does not keep the process alive if the form closes mid-run.
			beamThread.IsBackground = true;
			beamThread.Priority = ThreadPriority.AboveNormal;

			beamThread.Start();

			// Started after beamThread is assigned, because timer_Tick reads beamThread. The
			// invalidate makes pictureEdge_Paint show the cancel message while the thread is
			// alive.
			timer.Start();
			pictureEdge.Invalidate();
		}
		#endregion

		#region Shape Drawing

		/// <summary>
		/// Converts the vertex coordinates (in mm) to the on-picture
		/// coordinates.
		/// </summary>
		PointF[] ScaleOutline (PointF[] vertices)
		{
			// Gives the same mapping as ScaleShapeBounds. For example, with no magnify and
			// halfWidth 256, vertex (0.5, 0.5) lands at (384, 128).
			int vertexCount = vertices.Length;
			var result = new PointF[vertexCount];

			// adjust for gantry radius (ie ring radius, not circle radius)
			float radius = magnify ? magnification * halfWidth : halfWidth;
			float xOff   = magnify ? mouseOffset.X * (magnification - 1) / magnification : 0;
			float yOff   = magnify ? mouseOffset.Y * (magnification - 1) / magnification : 0;

			for (int i = 0; i < vertexCount; i++) {
				result[i] = new PointF ((vertices[i].X + xOff) * radius + halfWidth,
				                        (-vertices[i].Y - yOff) * radius + halfWidth);
			}

			return result;
		}

		/// <summary>
		/// The shape boundaries are specified in [ -1..1 ] real-world
		/// coordinates, and these need to be converted to graphical
		/// coordinates [ 0..width ]. Also, the Y direction is flipped
		/// (top=1 down to bottom=0 in world coordinates are reversed).
		/// </summary>
		RectangleF ScaleShapeBounds (RectangleF rectF)
		{
			// the default radius is halfWidth which is half the edge of the
			// shape map bitmap, but this is enlarged if magnifying the picture

			float radius = magnify ? magnification * halfWidth : halfWidth;

			// in the magnify mode the specified centre is the centre of the
			// larger picture, so the requested point needs to be translated

			if (magnify) {
				// Together with the final offset below, this places world X at 5·halfWidth·X +
				// 4·halfWidth·mouseOffset.X + halfWidth, which matches ScaleOutline.
				rectF.Offset(mouseOffset);
			}

			// then scale the dimensions and the point by the radius.
			// The real-world coords are two dimensional so scale x and y.
			// Note the y direction needs to be negated because the screen
			// (0,0) is at the top-left rather than the bottom-left.

			RectangleF result = new RectangleF (rectF.X * radius,
			                                    -rectF.Y * radius,
			                                    rectF.Width  * radius,
			                                    rectF.Height * radius);

			result.Offset(halfWidth, halfWidth);

			if (magnify) {
				result.Offset(-mouseOffset.X * halfWidth, mouseOffset.Y * halfWidth);
			}

			return result;
		}

		/// <summary>
		/// Converts from real-world single precision coordinates [-1..+1]
		/// to on-screen coordinates.
		/// </summary>
		Point PicturePos (PointD pos)
		{
			// Maps -1..1 onto the picture with Y flipped; for a 512-pixel picture, (0, 0) becomes
			// (256, 256).
			return new Point {
				X = (int) (pictureShapes.Width  * (1 + pos.X) / 2),
				Y = (int) (pictureShapes.Height * (1 - pos.Y) / 2)
			};
		}

		/// <summary>
		/// Inverse of DensityToGrey: each 12 grey levels from the background double the magnitude.
		/// Grey 152 gives 4, and grey 104 gives -4.
		/// </summary>
		double GreyToDensity (int grey)
		{
			if (grey == backLevel) {
				return 0;
			}

			grey -= backLevel;
			bool isNegative = grey < 0;

			if (isNegative) {
				grey = -grey;
			}

			double rtn = Math.Pow(2, grey / 12.0);

			return isNegative ? -rtn : rtn;
		}

		/// <summary>
		/// Density 4 gives 128 + 12·log2(4) = 152. Results beyond the 0..255 range are shown as
		/// pure red below and pure green above, rather than being clamped to black or white.
		/// </summary>
		Color DensityToGrey (double density)
		{
			if (density == 0) {
				return Color.FromArgb(backLevel, backLevel, backLevel);
			}

			bool isNegative = density < 0;
			double abs = Math.Abs(density);
			// A magnitude below 1 has a negative log, so it is kept at the background rather than
			// shown on the other side of it.
			double v = Math.Max(0, 12 * Math.Log(abs, 2));
			int raw = backLevel + (int)(isNegative ? -v : v);

			if (raw < 0) {
				return Color.FromArgb(255, 0, 0);
			}

			if (raw > 255) {
				return Color.FromArgb(0, 255, 0);
			}

			return Color.FromArgb(raw, raw, raw);
		}

		void DrawShapes ()
		{
			Color colour, actual;
			double density;
			RectangleF scaledBounds;
			// Each shape's colour is computed only in the normal drawing and cached in
			// DrawnColour; a magnified drawing relies on an earlier normal draw.
			Bitmap current = magnify ? magnifyMap : shapeMap;
			Graphics g = Graphics.FromImage(current);
			g.FillRectangle(backBrush, shapeRect);

			// draw big circle

			if (magnify) {
				// The unit circle enlarged by magnification and shifted so that the clicked point
				// stays under the mouse.
				Rectangle dstRect =
					new Rectangle (
						(int)(halfWidth * (magnification - 1) * (-1 + mouseOffset.X)),
						(int)(halfWidth * (magnification - 1) * (-1 - mouseOffset.Y)),
						magnification * shapeRect.Width,
						magnification * shapeRect.Height);

				g.DrawEllipse(Pens.LightGreen, dstRect);
			}
			else {
				g.DrawEllipse(Pens.LightGreen, shapeRect);
			}

			foreach (Shape shape in shapes) {

				Brush brush;

				if (magnify) {
					brush = new SolidBrush(shape.DrawnColour);
				}
				else {
					// Samples what earlier shapes have already drawn under this shape's centroid,
					// so overlapping densities add and the order of the shapes matters.
					Point pos = PicturePos(shape.Centroid);
					actual = shapeMap.GetPixel(pos.X, pos.Y);
					density = GreyToDensity(actual.R) + shape.Density;
					colour = DensityToGrey (density);
					shape.DrawnColour = colour;
					brush = new SolidBrush(colour);
				}

				scaledBounds = ScaleShapeBounds(shape.RectF);

				if (shape is Circle) {
					g.FillEllipse(brush, scaledBounds);
				}
				if (shape is Ellipse) {
					var ellipse = shape as Ellipse;
					if (ellipse.Theta == 0) {
						g.FillEllipse(brush, scaledBounds);
					}
					else {
						// World angles are counter-clockwise with Y up, and the screen's Y points
						// down, so the rotation is applied negated about the ellipse's centre and
						// then undone.
						float angle = (float) (ellipse.Theta * 180 / Math.PI);
						float midX = (scaledBounds.Left + scaledBounds.Right) / 2;
						float midY = (scaledBounds.Top  + scaledBounds.Bottom) / 2;
						scaledBounds.Offset(-midX, -midY);
						
						g.TranslateTransform(midX, midY);
						g.RotateTransform(-angle);
						
						g.FillEllipse(brush, scaledBounds);
						
						g.RotateTransform(angle);
						g.TranslateTransform(-midX, -midY);
					}
				}
				else if (shape is Square) {
					g.FillPolygon(brush, ScaleOutline(shape.Outline));
				}
				else if (shape is RectShape) {
					g.FillPolygon(brush, ScaleOutline(shape.Outline));
				}
				else if (shape is Triangle) {
					g.FillPolygon(brush, ScaleOutline(shape.Outline));
				}

				brush.Dispose();
			}

			g.Dispose();
			pictureShapes.Invalidate();
		}

		void pictureShapes_Paint (object sender, PaintEventArgs e)
		{
			Graphics g  = e.Graphics;
			Bitmap current = magnify ? magnifyMap : shapeMap;

			if (!shapesLoaded) {
				// Shows a hatched picture when no shapes are loaded, including while CSV readings
				// are plotted.
				g.FillRectangle(hatchBrush, shapeRect);
				return;
			}

			g.DrawImage(current, shapeRect,
						new Rectangle(0, 0, current.Width, current.Height),
						GraphicsUnit.Pixel);

			// don't draw a view line if magnifying the image (overlaps the mouse)

			if (magnify) {
				return;
			}

			double theta = settings.ViewTheta((int) numericView.Value);
			float sin = (float) Math.Sin(theta);
			float cos = (float) Math.Cos(theta);

			// Draws a line through the centre at the selected view's angle; the signs of sin are
			// flipped because screen Y grows downward.
			g.DrawLine(Pens.LightGreen,
			           halfWidth * (1f - cos), halfWidth * (1f + sin),
			           halfWidth * (1f + cos), halfWidth * (1f - sin));
		}
		#endregion Shape Drawing

		#region File Loaded

		/// <summary>
		/// The casts throw when a needed cell is empty or not numeric, and unknown names throw
		/// ImgException; LoadXLS catches both per row. Only the columns each shape uses are read.
		/// </summary>
		Shape CreateShape (DataRow row)
		{
			Shape result = null;

			switch (((string) row["shape"]).ToLower()) {
			case "circle":
				result = new Circle (
					(double) row["x0"],          // x
					(double) row["y0"],          // y
					(double) row["s0"],          // r
					(double) row["density"]);
				break;
			case "ellipse":
				result = new Ellipse(
					(double) row["x0"],          // x
					(double) row["y0"],          // y
					(double) row["s0"],          // r
					(double) row["s1"],          // r
					(double) row["theta"],       // theta
					(double) row["density"]);
				break;
			case "square":
				result = new Square(
					(double) row["x0"],          // x
					(double) row["y0"],          // y
					(double) row["s0"],          // width
					(double) row["theta"],       // theta
					(double) row["density"]);
				break;
			case "rectangle":
				result = new RectShape(
					(double) row["x0"],          // x
					(double) row["y0"],          // y
					(double) row["s0"],          // width
					(double) row["s1"],          // height
					(double) row["theta"],       // theta
					(double) row["density"]);
				break;
			case "triangle":
				result = new Triangle(
					(double) row["x0"],          // x
					(double) row["y0"],          // y
					(double) row["x1"],          // o1.x
					(double) row["y1"],          // o1.y
					(double) row["x2"],          // o2.x
					(double) row["y2"],          // o2.y
					(double) row["density"]);
				break;
			default:
				throw new ImgException(
					string.Format("Unknown shape  \"{0}\"", row["shape"]));
			}

			return result;
		}

		/// <summary>
		/// The title is reset first, so a cancelled or failed load leaves the default title. Files
		/// ending in xls are read as shapes; any other file is read as CSV edge readings.
		/// </summary>
		void LoadFromFile ()
		{
			Text = "Compute Edge Readings";

			if (openFileDialog.ShowDialog() != DialogResult.OK) {
				return;
			}

			fileLoaded   = false;
			shapesLoaded = false;
			sourceFile = openFileDialog.FileName;

			if (sourceFile.ToLower().EndsWith("xls")) {
				settings.MakeInternal();
				toolStripComboMachine.SelectedIndex = (int) settings.CT_Machine;
				// The combo does not report an unchanged machine, so the limits that a CSV file
				// changed are reset here.
				SetMaxViews();
				CreateShapeArrays();
				LoadXLS(sourceFile);
			}
			else {
				// Read fills externalEdgeReadings and may change settings, which are then
				// reflected in the machine combo.
				if (!edgeStream.Read(sourceFile, ref externalEdgeReadings, settings)) {
					return;
				}

				fileLoaded = true;

				comboBeam.SelectedIndex = 0;
				toolStripComboMachine.SelectedIndex = (int) settings.CT_Machine;
				EnableGui(GuiState.External);
				// View 0 is selected first because it lies within any new maximum.
				numericView.Value   = 0;
				numericView.Maximum = externalEdgeReadings.GetLength(0) - 1;
				pictureEdge.Invalidate();
				pictureShapes.Invalidate();
			}

			Text = openFileDialog.FileName;
		}

		/// <summary>
		/// Uses the first OLE DB provider registered under ClassesRoot, trying ACE before Jet, and
		/// reads the first worksheet that the schema lists.
		/// </summary>
		void LoadXLS (string fileName)
		{
			const string requiredColumns
				= "shape,density,x0,y0,s0,s1,theta,x1,y1,x2,y2";

			string[] providers = { "Microsoft.ACE.OLEDB.12.0",
								   "Microsoft.Jet.OLEDB.4.0" };

			RegistryKey subKey;
			string provider = null;

			foreach (string item in providers) {
				subKey = Registry.ClassesRoot.OpenSubKey(item);
				if (subKey == null) {
					continue;
				}

				provider = item;
				subKey.Close();
				break;
			}

			if (provider == null) {
				throw new ImgException("Can't find database provider on PC");
			}

			var shapeList = new List<Shape>();
			var    buffer = new StringBuilder();
			int errorLines = 0;

			using (var conn = new OleDbConnection(
					string.Format(
						"Provider={0};Data Source={1};Extended Properties='Excel 8.0;HDR=Yes'", provider, fileName)))
			using (var command = new OleDbCommand()) {
				command.Connection = conn;

				conn.Open();
				DataTable worksheetsTable
					= conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
				conn.Close();

				string tableName = (string) worksheetsTable.Rows[0]["TABLE_NAME"];
				DataSet   dSet = new DataSet();
				using (var adapter = new OleDbDataAdapter()) {
					// A closing bracket in the sheet name is doubled so the name stays inside the
					// bracketed identifier; selecting the named columns makes Fill fail when any
					// of them is missing.
					command.CommandText = "SELECT " + requiredColumns + " From [" + tableName.Replace("]", "]]") + "]";
					adapter.SelectCommand = command;

					try {
						adapter.Fill(dSet);
					}
					catch (OleDbException) {
						Popup.Error("Can't find all Excel columns - should include:" + Environment.NewLine
						            + Environment.NewLine + requiredColumns);
						return;
					}
				}

				DataTable table = dSet.Tables[0];
				for (int i = 0; i < table.Rows.Count; i++) {
					DataRow row = table.Rows[i];
					try {
						shapeList.Add(CreateShape(row));
					}
					catch (Exception) {
						// Row numbers count data rows from 1, excluding the header. Scanning stops
						// at the 21st bad row, so at most 20 rows are listed.
						var sb = new StringBuilder(string.Format("Error in row {0}: ", i + 1));
						for (int k = 0; k < row.ItemArray.Length; k++) {
							sb.AppendFormat("{0} {1}", k == 0 ? "" : ",", row.ItemArray[k]);
						}

						if (++errorLines > 20) {
							break;
						}
						buffer.AppendLine(sb.ToString());
					}
				}
			}

			// A single bad row rejects the whole file; the flags stay false and the shapes are not
			// replaced.
			if (buffer.Length > 0)	{
				Popup.Error(buffer.ToString());
				return;
			}

			shapes       = shapeList.ToArray();
			fileLoaded   = true;
			shapesLoaded = true;

			// An empty sheet is still drawn and computed, after a warning.
			if (shapes.Length == 0) {
				Popup.Warning("No shapes found in file");
			}

			DrawShapes();
			ComputeEdgeValues();
		}

		void pictureEdge_Paint (object sender, PaintEventArgs e)
		{
			int y, yPrev = 0;
			Graphics g = e.Graphics;
			int x;
			int xPrev = 0;

			// The plot area is 480 × 512 pixels; the ninth grid row, drawn darker at y = 256, is
			// the zero line.
			g.DrawRectangle(Pens.Black, 0, 0, 479, 511);

			if (beamThread != null && beamThread.IsAlive) {
				var sf = new StringFormat(StringFormat.GenericTypographic);
				sf.Alignment = StringAlignment.Center;
				using (var font = new Font("Verdana", 16))
					g.DrawString("Computing edge values . . .",
					             font,
					             Brushes.Black, pictureEdge.Width / 2, 50, sf);

				using (var font = new Font("Verdana", 12))
					g.DrawString("Press spacebar to cancel",
					             font,
					             Brushes.Black, pictureEdge.Width / 2, 100, sf);
				return;
			}

			for (int i = 1; i < 10; i++) {
				g.DrawLine(i == 5 ? Pens.Gray : Pens.LightGray, 1, 1 + i * 51, 478, 1 + i * 51);
				g.DrawLine(Pens.LightGray, i * 48, 1, i * 48, 510);
			}

			if (!fileLoaded) {
				return;
			}

			int view = (int) numericView.Value;
			double[] edgeReadings;

			if (shapesLoaded) {
				edgeReadings = shapeEdgeReadings[view];
			}
			else {
				edgeReadings = externalEdgeReadings[view];
			}

			// True when the 481-pixel width is one more than a multiple of the count. For example,
			// 480 readings give a step of 1 pixel and are joined with lines; 240 readings give
			// steps 2 pixels wide.
			bool divEvenly = pictureEdge.Width % edgeReadings.Length == 1;

			yPrev = 256 - (int) (edgeReadings[0] * edgeGain);

			if (divEvenly) {
				int increment = pictureEdge.Width / edgeReadings.Length;

				for (int i = 1; i < edgeReadings.Length; i++) {
					y = 256 - (int) (edgeReadings[i] * edgeGain);

					if (increment == 1) {
						g.DrawLine(Pens.Blue, i - 1, yPrev, i, y);
					}
					else {
						g.DrawLine(Pens.Blue, increment * (i - 1), yPrev, increment * i, yPrev);
						g.DrawLine(Pens.Blue, increment * i, yPrev, increment * i, y);
					}

					yPrev = y;
				}
				return;
			}

			// Fewer readings are drawn as steps at x = i * 481 / count.
			if (edgeReadings.Length < pictureEdge.Width - 1) {

				// less than approx 480 edge readings

				for (int i = 1; i < edgeReadings.Length; i++) {

					x = i * pictureEdge.Width / edgeReadings.Length;
					y = 256 - (int) (edgeReadings[i] * edgeGain);

					g.DrawLine(Pens.Blue, xPrev, yPrev, x, yPrev);
					g.DrawLine(Pens.Blue, x, yPrev, x, y);

					yPrev = y;
					xPrev = x;
				}
				return;
			}

			// more than 480 edge readings -- paint one reading for each line

			for (int i = 1; i < pictureEdge.Width; i++) {
				// With many readings, one reading is sampled per pixel column; for 1000 readings,
				// column 480 shows reading 997.
				x = i * edgeReadings.Length / pictureEdge.Width;
				y = 256 - (int) (edgeReadings[x] * edgeGain);
				g.DrawLine(Pens.Blue, i - 1, yPrev, i, y);
				yPrev = y;
			}
		}

		void numericView_ValueChanged (object sender, EventArgs e)
		{
			pictureShapes.Invalidate();
			pictureEdge.Invalidate();
		}

		/// <summary>
		/// Chooses the largest value of 1, 2 or 5 × 10^n that fits in the half height. At 40 dB,
		/// edgeGain is 100/300, so 256 pixels hold a reading of 768; the mark is then 500, drawn
		/// 167 pixels above zero.
		/// </summary>
		void WriteEdgeScale ()
		{
			int mark;

			double halfHeight = pictureEdge.Height / 2;
			edgeGain = Math.Pow(10, trackdB.Value / 20.0) / 300;
			double value = halfHeight / edgeGain;
			double log = Math.Log10(value);
			int trunc = (int) Math.Truncate(log);
			double remainder = log - trunc;	

			if (remainder > Math.Log10(5)) {
				mark = 5;
			}
			else if (remainder > Math.Log10(2)) {
				mark = 2;
			}
			else {
				mark = 1;
			}

			for (int i = 0; i < trunc; i++) {
				mark *= 10;
			}

			labelEdgeScale.Text = string.Format("{0}-", mark);

			int edgeHeight = (int) ((mark / value) * halfHeight + 0.5);
			labelEdgeScale.Left = labelEdgeZero.Right  - labelEdgeScale.Width;
			labelEdgeScale.Top  = labelEdgeZero.Top - edgeHeight;
		}

		void trackdB_ValueChanged (object sender, EventArgs e)
		{
			textdB.Text = trackdB.Value.ToString();
			WriteEdgeScale();
			pictureEdge.Invalidate();
		}
		#endregion Shape Loaded

		#region Events

		void comboBeam_SelectedIndexChanged (object sender, EventArgs e)
		{
			pictureEdge.Invalidate();
		}

		/// <summary>
		/// Redraws the shapes magnified about the click, using the colours cached by the last
		/// normal draw.
		/// </summary>
		void pictureShapes_MouseDown (object sender, MouseEventArgs e)
		{
			if (!shapesLoaded) {
				return;
			}

			magnify = true;
			mouseOffset = new PointF((halfWidth - e.X) / halfWidth, (e.Y - halfWidth) / halfWidth);
			DrawShapes();
			pictureShapes.Invalidate();
		}

		void pictureShapes_MouseUp (object sender, MouseEventArgs e)
		{
			if (!shapesLoaded) {
				return;
			}

			// shapeMap is unchanged while magnified, so a repaint is enough.
			magnify = false;
			pictureShapes.Invalidate();
		}

		void SaveToCsv ()
		{
			if (saveFileDialog.ShowDialog() != DialogResult.OK) {
				return;
			}

			// Saves the computed shape readings only; the Save button is enabled only while shapes
			// are loaded.
			edgeStream.Write(saveFileDialog.FileName, shapeEdgeReadings, settings, sourceFile);
		}

		/// <summary>
		/// KeyPreview lets the form see Space even when a child control has focus.
		/// </summary>
		void Form1_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Space) {
				return;
			}

			abort = true;
			e.Handled = true;
		}
		#endregion Events

		#region Tick Tock

		void SetMaxViews()
		{
			int max = settings.Views - 1;
			numericView.Maximum = max;
			// progress counts completed views, so the bar's maximum equals Views.
			toolStripProgressBar.Maximum = max + 1;
		}

		/// <summary>
		/// Computes again only when shapes exist; CSV readings are kept as they were read.
		/// </summary>
		void Recompute ()
		{
			CreateShapeArrays();
			beamGen.FWHM = settings.UnitCircleFWHM;

			if (shapesLoaded) {
				ComputeEdgeValues();
			}
		}

		void comboMachine_SelectedIndexChanged (object sender, EventArgs e)
		{
			Settings.Machine machine = (Settings.Machine)
				toolStripComboMachine.SelectedIndex;

			settings.SetMachine(machine);

			// Custom values are set only through the Customise button, so selecting Custom changes
			// no limits.
			if (machine == Settings.Machine.Custom) {
				return;
			}

			SetMaxViews();

			if (settings.Updated) {
				Recompute();
			}
		}

		void toolStripOpen_Click (object sender, EventArgs e)
		{
			try {
				LoadFromFile();
			}
			catch (ImgException ex) {
				Popup.Error(ex.Message);
			}
		}

		void toolStripButtonSave_Click (object sender, EventArgs e)
		{
			SaveToCsv();
		}

		void toolStripButtonCustomise_Click (object sender, EventArgs e)
		{
			settings.AdjustCustomSettings();
			SetMaxViews();

			if (settings.Updated) {
				// Selecting Custom raises comboMachine_SelectedIndexChanged, which returns early
				// for Custom.
				toolStripComboMachine.SelectedIndex = 0;
				Recompute();
			}
		}

		void toolStripButtonClear_Click(object sender, EventArgs e)
		{
			fileLoaded   = false;
			shapesLoaded = false;
			settings.MakeEditable();

			if (settings.Updated) {
				toolStripComboMachine.SelectedIndex = (int) settings.CT_Machine;
			}

			EnableGui(GuiState.Normal);
			pictureShapes.Invalidate();
			pictureEdge.Invalidate();
		}

		void pictureEdge_MouseMove(object sender, MouseEventArgs e)
		{
			if (computing || !fileLoaded) {
				return;
			}

			double[] edgeReadings;
			int view = (int) numericView.Value;

			if (shapesLoaded) {
				edgeReadings = shapeEdgeReadings[view];
			}
			else {
				edgeReadings = externalEdgeReadings[view];
			}

			// A held button keeps the mouse captured, so it may report a point beyond the plot.
			if (e.X < 0 || e.X >= pictureEdge.Width) {
				return;
			}
			// For example, 360 readings with the mouse at x = 240 give index 360 * 240 / 481 =
			// 179.
			int index = edgeReadings.Length * e.X / pictureEdge.Width;
			double reading = edgeReadings[index];
			toolStripLabelEdgeX.Text = index.ToString();
			toolStripLabelEdgeY.Text = string.Format("{0:f2}", reading);
		}

		void pictureEdge_MouseLeave(object sender, EventArgs e)
		{
			if (!fileLoaded) {
				return;
			}

			toolStripLabelEdgeX.Text = "";
			toolStripLabelEdgeY.Text = "";
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}

			// settings is here rather than in Settings.Dispose(), because
			// it uses dbGain which is not in Settings.

			Properties.Settings.Default.dbGain = trackdB.Value;
			// The chosen gain and the machine settings are stored when the form is disposed.
			settings.Save();
			base.Dispose(disposing); // Dispose of base class
		}
		
		#endregion Tick Tock
	}
}
