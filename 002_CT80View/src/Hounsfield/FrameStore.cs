/*
 * Turns a square grid of raw pixel values into display bytes, using Level as the centre of the
 * grey window and Width as its span. Each setter and LoadRawImage reruns the conversion over the
 * whole image, while setters used before any image is loaded only store values.
 */
namespace Hounsfield {
  internal class FrameStore {
    private const int midGrey = 80;

    private double ctGain;
    private int greyOffset = 0;
    private int level = 0;
    private double[][] rawImage;
    private byte[][] videoImage;
    private int imageWidth;

    public int Level {
      set {
        this.level = value;
        Process();
      }
    }
    public int Width {
      set {
        // Example: width 400 gives a gain of 0.64, and width 1 drops the offset to 0.
        this.ctGain = 256d / value;
        this.greyOffset = value == 1 ? 0 : midGrey;
        Process();
      }
    }
    public int ImageWidth { get { return imageWidth; } } // square image, so can be either dimension

    public void LoadRawImage(double[][] image) {
      // The outer length is used for both dimensions, so every row must be at least this long.
      imageWidth = image.GetLength(0);
      rawImage = image;
      videoImage = new byte[imageWidth][];
      for (int i = 0; i < imageWidth; i++) {
        videoImage[i] = new byte[imageWidth];
      }
      Process();
    }

    public byte[] GetImageLine(int row) {
      byte[] pixelRow = new byte[imageWidth];
      videoImage[row].CopyTo(pixelRow, 0);
      return pixelRow;
    }

    public double GetRawPixel(int x, int y) {
      return rawImage[y][x];
    }

    private void Process() {
      if(rawImage == null) return;
      int newPixel;
      for(int y = 0; y < imageWidth; y++) {
        double[] doubleRow = rawImage[y];
        byte[] byteRow = videoImage[y];
        for(int x = 0; x < imageWidth; x++) {
          // grey offset, gain, raw pixel, level
          newPixel = greyOffset + (int)(ctGain * (doubleRow[x] - level));
          byte newByte;
          // Values outside 0 to 255 are clamped instead of wrapping.
          if(newPixel < 0) newByte = 0;
          else if(newPixel > 255) newByte = 255;
          else newByte = (byte)newPixel;
          byteRow[x] = newByte;
        }
      }
    }

  }
}
