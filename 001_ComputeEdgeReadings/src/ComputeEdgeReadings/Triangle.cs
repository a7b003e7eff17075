using System;
using System.Collections.Generic;
using PointF = System.Drawing.PointF;

namespace ComputeEdgeReadings {
	/// <summary>
	/// A triangle of uniform density given by three vertices. The base position is the first
	/// vertex, while the centroid is kept separately. Attenuation along a ray is density times the
	/// distance between the two edge crossings.
	/// </summary>
	class Triangle: Shape {
		private Side[] sides = new Side[3];
		private PointF[] outline = new PointF[3];
		private PointD centroid;

		public override PointD Centroid { get { return centroid; } }
		public override PointF[] Outline { get { return outline; } }

		public Triangle(double x0, double y0, double x1, double y1, double x2, double y2, double density) : base(x0, y0, density) {
			var p0 = new PointD(x0, y0);
			var p1 = new PointD(x1, y1);
			var p2 = new PointD(x2, y2);
			sides[0] = new Side(p0, p1);
			sides[1] = new Side(p1, p2);
			sides[2] = new Side(p2, p0);
			outline[0] = p0.ToPointF();
			outline[1] = p1.ToPointF();
			outline[2] = p2.ToPointF();
			// Mean of the vertices, e.g. (0,0), (3,0), (0,3) gives (1,1).
			centroid = new PointD((x0 + x1 + x2) / 3, (y0 + y1 + y2) / 3);
		}

		//---- Attenuation : Ray -> double --------------------------------------------
		public override double Attenuation(Ray ray) {
			PointD secondPoint = null;
			List<PointD> points = new List<PointD>();
			if(ray.Intersects(sides[0], ref secondPoint)) points.Add(secondPoint);
			if(ray.Intersects(sides[1], ref secondPoint)) points.Add(secondPoint);

			if(points == null) return 0;
			// The third side is tested only when the first two sides gave fewer than two hits.
			if(points.Count < 2) if(ray.Intersects(sides[2], ref secondPoint)) points.Add(secondPoint);
			// Zero or one crossing means no chord through the interior, so the result is 0.
			switch(points.Count) {
				case 2: return Density * points[0].DistanceFrom(points[1]);
				default: return 0;
			}
		}
	}
}
