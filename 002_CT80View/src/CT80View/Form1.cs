/*
 * Shows a square grid of numbers read from a CSV file as a grey image, enlarged by a whole-number
 * factor. A loaded grid goes into nova, nova's processed output goes into frameStore, and
 * DisplayImage copies frameStore's grey lines into the bitmap that the paint handler draws. The
 * width buttons and the level slider only set frameStore.Width and frameStore.Level and then
 * redraw. fileLoaded gates drawing, the mouse readout and rescaling, and displayWidth must be set
 * before a load because only source widths that divide it are accepted. When the reconstruction
 * program sits beside the executable, edge readings can be opened or dropped, run through it, and
 * its output loaded as an image.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Hounsfield;
using ImgUtils;

namespace CT80View
	{
	public partial class Form1 : Form
		{
		// 320 - value determined from the use of the CT80.
		// Should be divisable by 2, 4, 5, 8, 10 to
		// yield a half dozen display sizes <= 320
		// and multiple integer scales.
		const int defaultDisplayWidth = 320;
		const string reconstructExe = "ReconstructFromSimData.exe";
		const string reconstructSource = "SimEdgeReadings.csv";
		const string reconstructDest = "Image.csv";
		const string defaultText = "CT Viewer";

		/// <summary>
		/// 320, or 640 while x2 is checked; sourceWidth is the field count of the first CSV line.
		/// </summary>
		int displayWidth = defaultDisplayWidth;
		int sourceWidth;

		HatchBrush hatchBrush = new HatchBrush(HatchStyle.SolidDiamond, Color.Gray, Color.DarkGray);
		Bitmap bitmap;
		/// <summary>
		/// Display pixels per source pixel on each axis, displayWidth / sourceWidth, e.g. 320 / 80
		/// = 4.
		/// </summary>
		int scale;
		bool fileLoaded;
		Rectangle bitmapRect;

		/// <summary>
		/// Window size at construction; x2 adds 320 to both.
		/// </summary>
		int startupWidth, startupHeight;
		string localPath;
		/// <summary>
		/// True only when the reconstruction executable exists in localPath; it shows the Compute
		/// button and permits drag and drop.
		/// </summary>
		bool reconstruct;

		FrameStore frameStore = new FrameStore();
		Nova nova = new Nova();

		public bool Init { get; private set; }

		public Form1()
			{
			InitializeComponent();
			string exePath = Process.GetCurrentProcess().MainModule.FileName;
			// Keeps the directory including its trailing backslash, so file names can be appended
			// directly.
			localPath = exePath.Remove(exePath.LastIndexOf('\\') + 1);
			reconstruct = File.Exists(localPath + reconstructExe);
			toolStripButtonCompute.Visible = reconstruct;
			startupWidth = this.Width;
			startupHeight = this.Height;
			SetImageSize();
			// Raises radioWidth_CheckedChanged, which sets frameStore.Width to 100; UpdateImage
			// does nothing yet since no file is loaded.
			radioWidth100.Checked = true;
			}
		private void SetImageSize()
			{
			// Extra pixels, 320 with x2 and 0 without, added to the bitmap, the picture box and
			// the window alike.
			int width = toolStripButtonx2.Checked ? defaultDisplayWidth : 0;
			displayWidth = defaultDisplayWidth + width;
			if (bitmap != null)
				bitmap.Dispose();
			// 32 bpp, written as 24 bpp by DisplayImage, since Mono's libgdiplus draws nothing where
			// a 24 bpp bitmap exactly covers a double-buffered picture.
			bitmap = new Bitmap(displayWidth, displayWidth, PixelFormat.Format32bppRgb);
			bitmapRect = new Rectangle(0, 0, displayWidth, displayWidth);
			this.Height = startupHeight + width;
			this.Width = startupWidth + width;
			pictureResult.Size = new Size(displayWidth, displayWidth);
			if (!fileLoaded)
				return;
			// Scale is recomputed from the new display width, e.g. 640 / 80 = 8 after doubling,
			// 320 / 80 = 4 otherwise. Any width that divides 320 also divides 640, but a width such
			// as 128 divides only 640, so turning x2 off then drops the image as loading would.
			if (displayWidth % frameStore.ImageWidth != 0)
				{
				fileLoaded = false;
				toolStripButtonSave.Enabled = false;
				this.Text = defaultText;
				pictureResult.Invalidate();
				Popup.Error(string.Format("Invalid image width {0} for display width {1}", frameStore.ImageWidth, displayWidth));
				return;
				}
			scale = displayWidth / frameStore.ImageWidth;
			UpdateImage();
			}

		private void NewImage()
			{
			// fileLoaded is cleared only once a file is picked, so cancelling keeps the image shown.
			if (openImageDialog.ShowDialog() != DialogResult.OK)
				return;
			fileLoaded = false;
			NewImage(openImageDialog.FileName);
			}
		private void NewImage(string fileName)
			{
			double[][] rawData = null;

			this.Text = defaultText;
			// On failure Invalidate below still runs, so the paint handler replaces the old image
			// with the hatch pattern.
			fileLoaded = LoadFromCsv(fileName, ref rawData);
			toolStripButtonSave.Enabled = fileLoaded;
			if (fileLoaded)
				{
				nova.LoadRawData(rawData);
				frameStore.LoadRawImage(nova.GetProcessedData());
				this.Text = fileName;
				DisplayImage();
				}
			pictureResult.Invalidate();
			}
		private bool LoadFromCsv(string fileName, ref double[][] csvData)
			{
			int line = 0;
			string lineStr;
			string[] samples;

			try
				{
				// Passing true lets StreamReader pick the encoding from a byte order mark.
				using (StreamReader streamReader = new StreamReader(fileName, true))
					{
					bool first = true;
					while ((lineStr = streamReader.ReadLine()) != null)
						{
						// Fields split on commas only; e.g. 80 fields give scale 4 at width 320,
						// while 3 fields fail because 320 % 3 is 2.
						samples = lineStr.Split(",".ToCharArray());
						if (first)
							{
							this.sourceWidth = samples.Length;
							if (displayWidth % this.sourceWidth != 0)
								{
								Popup.Error(string.Format("Invalid image width {0} on line 1", this.sourceWidth));
								return false;
								}
							this.scale = displayWidth / this.sourceWidth;
							first = false;
							// Rows never reached stay zero, which the short-file warning below
							// lets through.
							csvData = new double[sourceWidth][];
							for (int i = 0; i < sourceWidth; i++)
								csvData[i] = new double[sourceWidth];
							}
						else if (this.sourceWidth != samples.Length)
							{
							Popup.Error(string.Format("Invalid image width {0} on line {1}", samples.Length, line + 1));
							return false;
							}
						for (int x = 0; x < sourceWidth; x++)
							{
							try
								{
								csvData[line][x] = Convert.ToDouble(samples[x]);
								}
							catch
								{
								Popup.Error(string.Format("Invalid sample \"{0}\" at column {1} of line {2}", samples[x], x + 1, line + 1));
								return false;
								};
							}
						line++;
						// The grid is square, sourceWidth by sourceWidth, so once that many rows are
						// read any further line has nowhere to go and reading stops there.
						if (line == sourceWidth && streamReader.Peek() >= 0)
							{
							Popup.Warning(string.Format("Line count exceeds image width of {0}{1}Extra lines will be ignored", sourceWidth,
								Environment.NewLine));
							break;
							}
						}
					if (line < sourceWidth)
						Popup.Warning(string.Format("Line count ({0}) is less than image width ({1})", line, sourceWidth));
					}
				}
			catch (Exception ex)
				{
				Popup.Error(string.Format("Unable to open file {0}{1}{2}", fileName, Environment.NewLine, ex.Message));
				return false;
				}
			return true;
			}
		private bool SaveToCsv(double[][] imageData)
			{
			if (saveFileDialog.ShowDialog() != DialogResult.OK)
				return false;
			while (true)
				{
				try
					{
					using (StreamWriter sw = new StreamWriter(saveFileDialog.FileName, false, Encoding.ASCII))
						{
						// GetLength(0) on a jagged array is the row count; the cast truncates
						// toward zero, 12.7 to 12 and -3.9 to -3, and the last value ends the line
						// instead of a comma.
						for (int row = 0; row < imageData.GetLength(0); row++)
							{
							double[] line = imageData[row];
							for (int i = 0; i < line.Length - 1; i++)
								{
								sw.Write((int)line[i]);
								sw.Write(',');
								}
							sw.WriteLine((int)line[line.Length - 1]);
							}
						}
					break;
					}
				catch (Exception e)
					{
					// Retrying reuses the same file name; declining returns false.
					if (!Popup.QuestionYN(string.Format("Unable to write to file {0}{1}{1}{2}{1}{1}Retry?",
						saveFileDialog.FileName, Environment.NewLine, e.Message)))
						return false;
					}
				}
			return true;
			}
		private unsafe void DisplayImage()
			{
			byte grey;
			byte[] line = null;
			bool retro = toolStripButtonRetro.Checked;

			BitmapData bitmapData = bitmap.LockBits(bitmapRect, ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			byte* scan0 = (byte*)(void*)bitmapData.Scan0;

			for (int y = 0; y < displayWidth; y++)
				{
				byte* pixel = scan0;
				if (y % scale == 0)
					line = frameStore.GetImageLine(y / scale);
				// Retro darkens the last row of each block by scaling the line's bytes to 3/4 in
				// place, after the block's earlier rows are drawn; the next block fetches a fresh
				// line.
				if (retro && y % scale == scale - 1)
					{
					for (int i = 0; i < sourceWidth; i++)
						line[i] = (byte)(line[i] * 3 / 4);
					}
				for (int x = 0; x < sourceWidth; x++)
					{
					grey = line[x];
					for (int j = 0; j < scale; j++)
						{
						// The last column of each block is darkened too, so with scale 4 a grey of
						// 200 becomes 150 there and 112 at the block's corner; with scale 1 every
						// pixel is darkened twice, 200 to 112.
						if (retro && j == scale - 1)
							grey = (byte)(grey * 3 / 4);
						*pixel++ = grey;
						*pixel++ = grey;
						*pixel++ = grey;
						}
					}
				// Stride can exceed 3 * displayWidth, so rows advance by it rather than by the
				// bytes written.
				scan0 += bitmapData.Stride;
				}
			bitmap.UnlockBits(bitmapData);
			}
		private void UpdateImage()
			{
			if (!fileLoaded)
				return;
			DisplayImage();
			pictureResult.Invalidate();
			}
		private void ComputeFromEdgeReadings()
			{
			if (openEdgeReadingsDialog.ShowDialog() != DialogResult.OK)
				return;
			ComputeFromEdgeReadings(openEdgeReadingsDialog.FileName);
			}
		private bool TryDelete(string fileName)
			{
			// A missing file counts as deleted; a failed delete asks to retry, and declining
			// returns false.
			if (!File.Exists(fileName))
				return true;
			while (true)
				{
				try
					{
					File.Delete(fileName);
					}
				catch
					{
					if (!Popup.QuestionYN(string.Format("Unable to delete file {0}{1}Retry?", fileName, Environment.NewLine)))
						return false;
					continue;
					}
				break;
				}
			return true;
			}
		private void ComputeFromEdgeReadings(string fileName)
			{
			string sourcePath = localPath + reconstructSource;
			string destPath = localPath + reconstructDest;

			this.Text = defaultText;
			// Removing stale input and output first means a run that writes no Image.csv makes the
			// load fail rather than show an old image.
			if (!TryDelete(sourcePath) || !TryDelete(destPath))
				return;
			this.UseWaitCursor = true;
			File.Copy(fileName, sourcePath);
			ProcessStartInfo info = new ProcessStartInfo(localPath + reconstructExe);
			info.CreateNoWindow = true;
			info.UseShellExecute = false;
			// WaitForExit blocks the UI thread until the program ends.
			using (Process process = Process.Start(info))
				process.WaitForExit();
			NewImage(destPath);
			// The title names the readings file, not the intermediate Image.csv.
			this.Text = fileName;
			this.UseWaitCursor = false;
			}

		private void track_ValueChanged(object sender, EventArgs e)
			{
			TrackBar track = (TrackBar)sender;
			int level = track.Value;
			// Rescales by the slider's Maximum; with Maximum 1000 a value passes through
			// unchanged, e.g. 250 stays 250, and integer division drops fractions.
			textLevel.Text = string.Format("{0}", level * 1000 / track.Maximum);
			frameStore.Level = level * 1000 / track.Maximum;
			UpdateImage();
			}
		private void pictureResult_Paint(object sender, PaintEventArgs e)
			{
			Graphics gr = e.Graphics;
			// bitmapRect and the client rectangle are both displayWidth square, so the bitmap is
			// drawn 1:1.
			if (fileLoaded)
				gr.DrawImage(bitmap, pictureResult.ClientRectangle, bitmapRect, GraphicsUnit.Pixel);
			else
				gr.FillRectangle(hatchBrush, e.ClipRectangle);
			}
		private void buttonOpen_Click(object sender, EventArgs e)
			{
			NewImage();
			}
		private void pictureResult_MouseMove(object sender, MouseEventArgs e)
			{
			if (!fileLoaded)
				return;
			// Dividing by scale maps the mouse to a source pixel, e.g. with scale 4 X = 13 gives
			// column 3, shown 1-based as 4; the HU value is the raw pixel truncated.
			int x = e.X / scale;
			int y = e.Y / scale;
			labelX.Text = (x + 1).ToString();
			labelY.Text = (y + 1).ToString();
			labelHU.Text = ((int)(frameStore.GetRawPixel(x, y))).ToString();
			}
		private void pictureResult_MouseLeave(object sender, EventArgs e)
			{
			labelX.Text = "";
			labelY.Text = "";
			labelHU.Text = "";
			}
		private void checkRetro_CheckedChanged(object sender, EventArgs e)
			{
			UpdateImage();
			}
		private void buttonSave_Click(object sender, EventArgs e)
			{
			SaveToCsv(nova.GetProcessedData());
			}
		private void radioWidth_CheckedChanged(object sender, EventArgs e)
			{
			RadioButton radio = (RadioButton)sender;
			// CheckedChanged also fires on the button losing its check; only the newly checked one
			// acts.
			if (!radio.Checked)
				return;
			// The button caption is the width value itself.
			frameStore.Width = Convert.ToInt32(radio.Text);
			UpdateImage();
			}
		private void Form1_KeyDown(object sender, KeyEventArgs e)
			{
			switch (e.KeyCode)
				{
				case Keys.Add:
				case Keys.Oemplus:
					// KeyPreview lets the form see keys first; the bounds check keeps Value inside
					// the TrackBar range, and changing Value runs track_ValueChanged.
					if (trackOffset.Value >= trackOffset.Maximum)
						break;
					trackOffset.Value += trackOffset.SmallChange;
					break;
				case Keys.Subtract:
				case Keys.OemMinus:
					if (trackOffset.Value <= trackOffset.Minimum)
						break;
					trackOffset.Value -= trackOffset.SmallChange;
					break;
				case Keys.Separator:
				case Keys.Oemcomma:
					return;
				default:
					return;
				}
			// Only plus and minus are marked handled; other keys pass on to the focused control.
			e.Handled = true;
			}

		private void toolStripButtonOpen_Click(object sender, EventArgs e)
			{
			NewImage();
			}
		private void toolStripButtonSave_Click(object sender, EventArgs e)
			{
			SaveToCsv(nova.GetProcessedData());
			}
		private void toolStripButtonRetro_Click(object sender, EventArgs e)
			{
			UpdateImage();
			}
		private void toolStripButtonx2_Click(object sender, EventArgs e)
			{
			SetImageSize();
			}
		private void toolStripButtonCompute_Click(object sender, EventArgs e)
			{
			ComputeFromEdgeReadings();
			}
		private void Form1_DragDrop(object sender, DragEventArgs e)
			{
			string[] dropFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
			// Only the first dropped file is used.
			ComputeFromEdgeReadings(dropFiles[0]);
			}
		private void Form1_DragEnter(object sender, DragEventArgs e)
			{
			if (!reconstruct)
				return;
			// Without the reconstruction program Effect stays None, so the drop is refused and
			// Form1_DragDrop is not raised.
			if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
				e.Effect = DragDropEffects.All;
			}
		}
	}
