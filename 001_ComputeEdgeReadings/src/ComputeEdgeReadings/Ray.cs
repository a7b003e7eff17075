namespace ComputeEdgeReadings {
	/// <summary>
	/// The line a*x + b*y + c = 0, carrying Intensity, its share of the beam's photons.
	/// </summary>
	class Ray {
		public double a, b, c;
		public double Intensity;

		/// <summary>
		/// The line through p1 and p2.
		/// </summary>
		public Ray(PointD p1, PointD p2) {
			a = p2.Y - p1.Y;
			b = p1.X - p2.X;
			c = -(a * p1.X + b * p1.Y);
		}

		public void Translate(PointD offset) {
			c -= a * offset.X + b * offset.Y;
		}

		/// <summary>
		/// Parallel lines never cross. Otherwise point is set to the crossing, and the result tells
		/// whether that lies on the side: by x, or by y for a side nearer vertical than horizontal.
		/// </summary>
		public bool Intersects(Side side, ref PointD point) {
			Ray other = side.Ray;
			double det = a * other.b - other.a * b;
			if(det == 0) return false;
			point = new PointD((b * other.c - other.b * c) / det, (other.a * c - a * other.c) / det);
			if(side.MaxX - side.MinX < side.MaxY - side.MinY) return side.ContainsY(point.Y);
			return side.ContainsX(point.X);
		}
	}
}
