/*
 * A line segment between two points that keeps its bounding box for range tests and a Ray through
 * both ends; the Contains tests are strict, so points on the box edge count as outside.
 */
using System;

namespace ComputeEdgeReadings {
	class Side {
		public double MinX { get; private set; }
		public double MaxX { get; private set; }
		public double MinY { get; private set; }
		public double MaxY { get; private set; }
		public Ray Ray;

		public Side(PointD p1, PointD p2) {
			MinX = Math.Min(p1.X, p2.X);
			MaxX = Math.Max(p1.X, p2.X);
			MinY = Math.Min(p1.Y, p2.Y);
			MaxY = Math.Max(p1.Y, p2.Y);
			this.Ray = new Ray(p1, p2);
		}

		public bool ContainsX(double x) { return x > MinX && x < MaxX; }
		public bool ContainsY(double y) { return y > MinY && y < MaxY; }
	}
}
