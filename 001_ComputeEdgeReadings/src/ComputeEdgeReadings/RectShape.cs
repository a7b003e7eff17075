/*
 * Models a rectangle of uniform density, turned by an angle in degrees, whose attenuation of a ray
 * is its density times the length of the ray's chord through it. The constructor turns corners
 * laid out about the origin, moves them onto Centre, keeps float copies as the drawn outline and
 * joins each corner to the next to make four sides. Attenuation drops rays that miss the circle
 * through the corners before it tests the sides.
 */
using System;
using System.Collections.Generic;
using PointF = System.Drawing.PointF;

namespace ComputeEdgeReadings {
	class RectShape: Shape {
		private Side[] sides = new Side[4];
		private PointF[] outline = new PointF[4];
		private Circle boundingCircle;

		public RectShape(double x0, double y0, double halfWidth, double halfHeight, double theta, double density) : base(x0, y0, density) {
			theta *= Math.PI / 180;
			// A ray missing the circle through the corners cannot cross the rectangle.
			boundingCircle = new Circle(x0, y0, Math.Sqrt(halfWidth * halfWidth + halfHeight * halfHeight), density);
			// The corners in perimeter order.
			var corners = new[] {
				new PointD(-halfWidth, -halfHeight),
				new PointD(halfWidth, -halfHeight),
				new PointD(halfWidth, halfHeight),
				new PointD(-halfWidth, halfHeight)
			};
			for(int i = 0; i < 4; i++) {
				corners[i].Rotate(theta);
				corners[i] += Centre;
				outline[i] = corners[i].ToPointF();
			}
			for(int i = 0; i < 4; i++) {
				sides[i] = new Side(corners[i], corners[(i + 1) % 4]);
			}
		}

		public override PointF[] Outline { get { return outline; } }

		public override double Attenuation(Ray ray) {
			if(!boundingCircle.Intersects(ray)) return 0;
			PointD p = null;
			List<PointD> points = new List<PointD>();
			foreach(Side side in sides) {
				if(ray.Intersects(side, ref p)) points.Add(p);
			}
			// Two side crossings mark the ends of the chord; any other count reads 0.
			if(points.Count == 2) return Density * points[0].DistanceFrom(points[1]);
			return 0;
		}
	}
}
