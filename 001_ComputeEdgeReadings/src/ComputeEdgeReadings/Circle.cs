/*
 * Models a uniform-density disc: the perpendicular distance from its centre to a ray's line
 * a*x+b*y+c=0 decides both whether the ray hits and the chord it crosses, and attenuation is chord
 * length times density.
 */
using System;
using System.Drawing;

namespace ComputeEdgeReadings
{
    class Circle : Shape
    {
        private double radius;
        public Circle(double x0, double y0, double radius, double density)
            : base(x0, y0, density)
        {
            this.radius = radius;
        }

        /// <summary>
        /// Distance from centre to the line; a and b both zero would divide by zero.
        /// </summary>
        private double LineDistance(Ray ray)
        {
            return Math.Abs(ray.a * this.x0
                           + ray.b * this.y0
                           + ray.c) / Math.Sqrt(ray.a * ray.a + ray.b * ray.b);
        }

        /// <summary>
        /// Tell if specified line intersects the circle
        /// </summary>
        /// <param name="ray"></param>
        /// <returns>true = hit</returns>
        public bool Intersects(Ray ray)
        {
            double distance = LineDistance(ray);
            // A tangent ray (distance equal to radius) counts as a miss.
            return distance < this.radius;
        }

        public override double Attenuation(Ray ray)
        {
            double distance = LineDistance(ray);
            if (distance >= radius)
            {
                return 0;
            }
            // Chord by Pythagoras, e.g. radius 5, distance 3: 2*sqrt(25-9) = 8.
            double length = 2 * Math.Sqrt(radius * radius - distance * distance);
            return length * this.Density;
        }

        //    ^ y
        //    |   ---
        //        r r
        //    |  rxxxr
        //       rxcxr
        //    |  rxxxr
        //        r r
        //    | yy---yy ->x
        public override RectangleF RectF
        {
            get
            {
                // Corner uses y0+radius, the top in the y-up diagram.
                return new RectangleF((float)(x0 - radius), (float)(y0 + radius),
                    (float)(radius * 2), (float)(radius * 2));
            }
        }
    }
}
