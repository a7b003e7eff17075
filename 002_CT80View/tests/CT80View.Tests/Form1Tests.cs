/*
 * Drives the image viewer's Form1 through its private members with Get and Call, using CSV images
 * whose values follow a known formula. This lets each test predict pixel shades, readouts and
 * saved text. Loading sets a display scale that fixes how many screen pixels each image pixel
 * takes. The width, level, retro and x2 controls then repaint the bitmap that the tests sample.
 * Each test writes its files into its own temporary folder, which Dispose removes along with the
 * form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CT80View;
using Xunit;
using static Dialogs;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Form1Tests : IDisposable
{
	readonly Form1 form = new Form1();
	readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

	public Form1Tests()
	{
		Directory.CreateDirectory(folder);
	}

	public void Dispose()
	{
		form.Dispose();
		Directory.Delete(folder, true);
	}

	/// <summary>A width x width image whose pixel (x, y) holds x * 10 + y + fraction.</summary>
	string WriteImage(int width, int lines, string fraction = "")
	{
		string fileName = Path.Combine(folder, "image.csv");
		// Row y holds the values of line y, so image pixel (10, 5) is 105. The fraction text is
		// appended to every value, which allows decimals or a bad sample.
		File.WriteAllLines(fileName, Enumerable.Range(0, lines).Select(y =>
			string.Join(",", Enumerable.Range(0, width).Select(x => (x * 10 + y) + fraction))));
		return fileName;
	}

	int Grey(int x, int y)
	{
		return Get<Bitmap>(form, "bitmap").GetPixel(x, y).R;
	}

	[Fact]
	public void OpeningAnImageShowsItInGreyScaledToFillThePicture()
	{
		string fileName = WriteImage(80, 80);

		Assert.Empty(Answer(() => Call(form, "NewImage", fileName)));

		Assert.Equal(fileName, form.Text);
		// For an 80-pixel-wide image the scale is 320 / 80 = 4. With x2 on, the same image gets
		// 640 / 80 = 8, and a 128-pixel-wide image gets 640 / 128 = 5.
		Assert.Equal(4, Get<int>(form, "scale"));
		// Width 100 and level 0: grey = 80 + 2.56 * value, so pixel (10, 5) of 105 reads 348 -> 255.
		Assert.Equal(80 + (int) (2.56 * 12), Grey(1 * 4 + 3, 2 * 4));
		Assert.Equal(255, Grey(10 * 4, 5 * 4 + 3));
	}

	[Fact]
	public void WidthLevelAndMouseChangeTheGreyMapping()
	{
		Call(form, "NewImage", WriteImage(80, 80));

		var radio400 = Get<RadioButton>(form, "radioWidth400");
		radio400.Checked = true;
		// Width 400 gives 256 / 400 = 0.64 grey per unit. Screen pixel (40, 20) is image pixel
		// (10, 5), so 80 + 67 = 147.
		Assert.Equal(80 + (int) (0.64 * 105), Grey(40, 20));

		var track = Get<TrackBar>(form, "trackOffset");
		track.Value = 100;
		Assert.Equal("100", Get<TextBox>(form, "textLevel").Text);
		// Level 100 is subtracted first: 105 - 100 = 5, which gives 80 + 3 = 83.
		Assert.Equal(80 + (int) (0.64 * 5), Grey(40, 20));

		Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Add));
		Assert.Equal(100 + track.SmallChange, track.Value);
		Call(form, "Form1_KeyDown", form, new KeyEventArgs(Keys.Subtract));
		Assert.Equal(100, track.Value);

		Call(form, "pictureResult_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, 10 * 4 + 2, 5 * 4 + 1, 0));
		// Screen pixel (42, 21) falls in image pixel (10, 5), but the readout counts from 1, so it
		// shows 11 and 6 with the value 105.
		Assert.Equal("11", Get<Label>(form, "labelX").Text);
		Assert.Equal("6", Get<Label>(form, "labelY").Text);
		Assert.Equal("105", Get<Label>(form, "labelHU").Text);
	}

	[Fact]
	public void RetroDarkensTheGridAndX2DoublesTheDisplay()
	{
		Call(form, "NewImage", WriteImage(80, 80));
		int plain = Grey(4 * 1, 4 * 2);

		Get<ToolStripButton>(form, "toolStripButtonRetro").Checked = true;
		Call(form, "toolStripButtonRetro_Click", form, EventArgs.Empty);
		Assert.Equal(plain, Grey(4 * 1, 4 * 2));
		// Retro darkens the last row and last column of each block to three quarters of the shade
		// and leaves the first pixel unchanged.
		Assert.Equal(plain * 3 / 4, Grey(4 * 1 + 3, 4 * 2));
		Assert.Equal(plain * 3 / 4, Grey(4 * 1, 4 * 2 + 3));

		Get<ToolStripButton>(form, "toolStripButtonx2").Checked = true;
		Call(form, "toolStripButtonx2_Click", form, EventArgs.Empty);
		Assert.Equal(8, Get<int>(form, "scale"));
		Assert.Equal(640, Get<Bitmap>(form, "bitmap").Width);
		Assert.Equal(plain, Grey(8 * 1 + 6, 8 * 2));
		// At scale 8, only the block's last column, offset 7, is darkened; offset 6 keeps the
		// plain shade.
		Assert.Equal(plain * 3 / 4, Grey(8 * 1 + 7, 8 * 2));

		// A width that divides 640 but not 320 is dropped once x2 is off.
		Call(form, "NewImage", WriteImage(128, 128));
		Assert.Equal(5, Get<int>(form, "scale"));
		Get<ToolStripButton>(form, "toolStripButtonx2").Checked = false;
		Assert.StartsWith("Invalid image width 128", Assert.Single(Answer(() => Call(form, "toolStripButtonx2_Click", form, EventArgs.Empty))));
		Assert.False(Get<bool>(form, "fileLoaded"));
	}

	[Fact]
	public void SavingWritesTheImageAsWholeNumbers()
	{
		Call(form, "NewImage", WriteImage(80, 80, ".75"));
		string saved = Path.Combine(folder, "saved.csv");

		Answer(() => Call(form, "toolStripButtonSave_Click", form, EventArgs.Empty), fileName: saved);

		string[] lines = File.ReadAllLines(saved);
		Assert.Equal(80, lines.Length);
		Assert.Equal("0,10,20", string.Join(",", lines[0].Split(',').Take(3)));
		Assert.Equal("869", lines[79].Split(',')[79]);
	}

	[Fact]
	public void AnImageIsComputedFromEdgeReadingsByTheOutsideTool()
	{
		// A centred disc of radius 60 mm and density 1000 over 90 views of 100 positions across
		// 240 mm: each reading is 0.08 * density * the chord in mm.
		string fileName = Path.Combine(folder, "readings.csv");
		File.WriteAllLines(fileName, new[] {
			"; a centred disc",
			"Version=1, Machine=Custom, DegreesRange=180, mmRange=240, mmFWHM=2, mmDiameter=240" }
			.Concat(Enumerable.Repeat(string.Join(",", Enumerable.Range(0, 100).Select(p => {
				// s is the ray's offset from the middle in mm: 100 positions 2.4 mm apart, centred
				// between positions 49 and 50. A chord exists only where |s| is under 60, so
				// position 0, at -118.8 mm, reads 0.
				double s = (p - 49.5) * 2.4;
				return (0.08 * 1000 * 2 * Math.Sqrt(Math.Max(0, 60 * 60 - s * s))).ToString("f3");
			})), 90)));

		Assert.True(Get<ToolStripButton>(form, "toolStripButtonCompute").Available);
		Answer(() => Call(form, "toolStripButtonCompute_Click", form, EventArgs.Empty), fileName: fileName);

		Assert.Equal(fileName, form.Text);
		// The chosen file is passed to the outside tool as SimEdgeReadings.csv in the working
		// directory, byte for byte.
		Assert.Equal(File.ReadAllText(fileName), File.ReadAllText("SimEdgeReadings.csv"));
		Call(form, "pictureResult_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, 40 * 4, 40 * 4, 0));
		// Screen (160, 160) is image pixel (40, 40), inside the disc, so it should reconstruct
		// near the density of 1000.
		Assert.InRange(int.Parse(Get<Label>(form, "labelHU").Text), 950, 1050);
		Call(form, "pictureResult_MouseMove", form, new MouseEventArgs(MouseButtons.None, 0, 2 * 4, 2 * 4, 0));
		// Image pixel (2, 2) lies outside the disc and should read near 0.
		Assert.InRange(int.Parse(Get<Label>(form, "labelHU").Text), -50, 50);

		// A file dropped on the window is computed the same way.
		var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { fileName }), 0, 0, 0,
		                             DragDropEffects.All, DragDropEffects.None);
		Call(form, "Form1_DragEnter", form, drop);
		// Dragging a file over the window accepts every effect it offers.
		Assert.Equal(DragDropEffects.All, drop.Effect);
		form.Text = "";
		Call(form, "Form1_DragDrop", form, drop);
		// The title is cleared first, so seeing the file name again shows that the drop itself
		// loaded it.
		Assert.Equal(fileName, form.Text);
		Assert.True(File.Exists("Image.csv"));
	}

	[Theory]
	[InlineData(100, 100, "", false, "Invalid image width 100 on line 1")]
	[InlineData(80, 80, "x", false, "Invalid sample \"0x\" at column 1 of line 1")]
	[InlineData(80, 79, "", true, "Line count (79) is less than image width (80)")]
	[InlineData(80, 81, "", true, "Line count exceeds image width of 80")]
	public void BadImagesAreReported(int width, int lines, string fraction, bool loaded, string message)
	{
		string fileName = WriteImage(width, lines, fraction);

		var messages = Answer(() => Call(form, "NewImage", fileName));

		Assert.StartsWith(message, Assert.Single(messages));
		// An image with the wrong line count is reported but still counts as loaded. A bad width
		// or a bad sample leaves nothing loaded.
		Assert.Equal(loaded, Get<bool>(form, "fileLoaded"));
	}
}
