/*
 * Keeps the loaded array and returns that same reference as processed data, with no change
 * applied.
 */
namespace Hounsfield {
  public class Nova {

    private double[][] rawData;
    private double[][] processedData;

    public void LoadRawData(double[][] data) {
      rawData = data;
      Process();
    }

    private void Process() {
      processedData = rawData;
    }

    public double[][] GetProcessedData() {
      return processedData;
    }

  }
}
