/*
 * A square of uniform density, rotated about its centre, with four Side edges. It reports the
 * polygon outline and the attenuation along a ray as density times the chord length inside it.
 */
using System;
using System.Collections.Generic;
using PointF = System.Drawing.PointF;

namespace ComputeEdgeReadings {
	class Square: Shape {
		Side[] sides = new Side[4];
		private PointF[] outline = new PointF[4];
		private Side top, bottom, left, right;
		private Circle boundingCircle;

		/// <summary>
		/// theta arrives in degrees. The corners are built around the origin and rotated there
		/// before being moved to the centre.
		/// </summary>
		public Square(double x0, double y0, double halfWidth, double theta, double density) : base(x0, y0, density) {
			theta *= Math.PI / 180;
			// Radius is half the diagonal, e.g. halfWidth 10 gives 14.14, so a ray that misses
			// this circle cannot touch the square and is rejected before the four side tests.
			boundingCircle = new Circle(x0, y0, Math.Sqrt(2) * halfWidth, density);
			var center = new PointD(x0, y0);
			var p0 = new PointD(-halfWidth, -halfWidth);
			var p1 = new PointD(halfWidth, -halfWidth);
			var p2 = new PointD(-halfWidth, halfWidth);
			var p3 = new PointD(halfWidth, halfWidth);
			if(theta != 0) {
				p0.Rotate(theta);
				p1.Rotate(theta);
				p2.Rotate(theta);
				p3.Rotate(theta);
			}
			p0 += center;
			p1 += center;
			p2 += center;
			p3 += center;

			// The order p0, p1, p3, p2 walks around the perimeter, so the outline does not cross a
			// diagonal.
			outline[0] = p0.ToPointF();
			outline[1] = p1.ToPointF();
			outline[2] = p3.ToPointF();
			outline[3] = p2.ToPointF();

			top    = new Side(p0, p1);
			bottom = new Side(p2, p3);
			left   = new Side(p0, p2);
			right  = new Side(p1, p3);
		}

		public override PointF[] Outline { get { return outline; } }

		public override double Attenuation(Ray ray) {
			if(!boundingCircle.Intersects(ray)) return 0;
			PointD p = null;
			List<PointD> points = new List<PointD>();
			if(ray.Intersects(top, ref p)) points.Add(p);
			if(ray.Intersects(bottom, ref p)) points.Add(p);
			if(ray.Intersects(left, ref p)) points.Add(p);
			if(ray.Intersects(right, ref p)) points.Add(p);
			// Only exactly two edge hits give a chord; any other count yields 0.
			if(points.Count == 0) return 0;
			if(points.Count == 2) return Density * points[0].DistanceFrom(points[1]);
			return 0;
		}
	}
}
