using System;
using ComputeEdgeReadings;

namespace CTMath
{
	/// <summary>
	/// Generates the parallel rays of one beam. At theta 0 they run along x and are spread across
	/// the beam, along y, with Gaussian weights of full width at half maximum FWHM (unit-circle
	/// units). The intensities sum to 1, so a beam that crosses nothing reads 0.
	/// </summary>
	class BeamGen
	{
		// Rays on each side of the centre ray; the outermost lie two standard deviations out.
		const int sideRays = 4;
		const double sideSigmas = 2;

		public double FWHM { get; set; }

		public BeamGen(double fwhm)
		{
			FWHM = fwhm;
		}

		/// <summary>
		/// New rays on every call, since the caller moves them.
		/// </summary>
		/// <param name="theta">view angle, radians counter-clockwise</param>
		public Ray[] GetBeam(double theta)
		{
			double sigma = FWHM / (2 * Math.Sqrt(2 * Math.Log(2)));
			var rays = new Ray[2 * sideRays + 1];
			double total = 0;

			for (int i = 0; i < rays.Length; i++) {
				double sigmas = sideSigmas * (i - sideRays) / sideRays;
				var p1 = new PointD(0, sigmas * sigma);
				var p2 = new PointD(1, sigmas * sigma);
				p1.Rotate(theta);
				p2.Rotate(theta);
				rays[i] = new Ray(p1, p2);
				rays[i].Intensity = Math.Exp(-sigmas * sigmas / 2);
				total += rays[i].Intensity;
			}

			foreach (Ray ray in rays) {
				ray.Intensity /= total;
			}
			return rays;
		}
	}
}
