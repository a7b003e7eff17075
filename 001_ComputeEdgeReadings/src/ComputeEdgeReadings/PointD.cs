using System;
using PointF = System.Drawing.PointF;

namespace ComputeEdgeReadings {
	/// <summary>
	/// A point in double precision unit-circle coordinates.
	/// </summary>
	class PointD {
		public double X { get; private set; }
		public double Y { get; private set; }

		public PointD(double x, double y) {
			X = x;
			Y = y;
		}

		/// <summary>
		/// Rotates the point in place about the origin, counter-clockwise by theta radians.
		/// </summary>
		public void Rotate(double theta) {
			double cos = Math.Cos(theta);
			double sin = Math.Sin(theta);
			double x = X;
			X = x * cos - Y * sin;
			Y = x * sin + Y * cos;
		}

		public static PointD operator +(PointD p1, PointD p2) {
			return new PointD(p1.X + p2.X, p1.Y + p2.Y);
		}

		public PointF ToPointF() { return new PointF((float)X, (float)Y); }

		public double DistanceFrom(PointD other) {
			double dx = X - other.X;
			double dy = Y - other.Y;
			return Math.Sqrt(dx * dx + dy * dy);
		}
	}
}
