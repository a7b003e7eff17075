/*
 * Models a uniform-density ellipse, optionally rotated. The ray's line is shifted so the centre is
 * the origin, and one coordinate is eliminated to leave a quadratic in the other, whose
 * discriminant decides a hit. For attenuation, the two roots give entry and exit points, and their
 * distance times density is returned.
 */
using System;
using System.Drawing;

namespace ComputeEdgeReadings
{
    class Ellipse : Shape
    {
        private double radiusX, radiusY;
        /// <summary>
        /// Coefficients of A*X² + B*Y² + C*X*Y = 1 about the centre; set only when rotated, and the
        /// unrotated path never reads them.
        /// </summary>
        private double A, B, C;
        private bool rotated;
        public double Theta { get; private set; }
        public Ellipse(double x0, double y0, double radiusX, double radiusY, double theta, double density)
            : base(x0, y0, density)
        {
            // Theta is given in degrees and kept in radians; zero skips the rotated form.
            this.Theta = theta * Math.PI/180;
            this.rotated = this.Theta != 0;
            this.radiusX = radiusX;
            this.radiusY = radiusY;
            if (!this.rotated) 
                { return; }
            double t1 = Math.Cos(this.Theta) / radiusX;
            double t2 = Math.Sin(this.Theta) / radiusY;
            this.A = t1 * t1 + t2 * t2;
            t1 =       Math.Sin(this.Theta) / radiusX;
            t2 =       Math.Cos(this.Theta) / radiusY;
            this.B = t1 * t1 + t2 * t2;
            t1 = 1/(radiusX * radiusX);
            t2 = 1/(radiusY * radiusY);
            // These expand ((X cosθ + Y sinθ)/radiusX)² + ((Y cosθ - X sinθ)/radiusY)² = 1, so the
            // radiusX axis lies at angle Theta.
            this.C = 2* Math.Sin(this.Theta) * Math.Cos(this.Theta) * ( t1-t2);
        }

        /// <summary>
        /// Tell if specified line intersects the ellipse
        /// </summary>
        /// <param name="ray"></param>
        /// <returns>true = hit</returns>
        public bool Intersects(Ray ray)
        {
            // A glancing ray (zero discriminant) is not a hit.
            return this.Interaction(ray, true) > 0;
        }

        public override double Attenuation(Ray ray)
        {
            return this.Interaction(ray, false);
        }

        public double Interaction(Ray ray, bool intersectOnly)
        {
            // This is where a parilline ray protrudes through the ellipse
            double ty1, ty2, tx1, tx2;
            double denom, Disc, k, t7, t8, t9;
            bool xAxis;

            double aSquared = ray.a * ray.a;
            double bSquared = ray.b * ray.b;
            // k is c in centred coordinates X = x-x0, Y = y-y0, so the line becomes a*X+b*Y+k=0.
            k = ray.c + (ray.a * this.x0 + ray.b * this.y0);
            // Solves for the coordinate with the smaller coefficient, dividing by the larger of a
            // and b; a and b both zero would divide by zero.
            xAxis = aSquared < bSquared;
            if (this.rotated)
            {
                if (xAxis)
                {
                    t7 = A + B * aSquared / bSquared - C * ray.a / ray.b;
                    t8 = 2 * B * ray.a * k / bSquared - C * k / ray.b;
                    t9 = B * k * k / bSquared - 1;
                }
                else
                {
                    t7 = B + A * bSquared / aSquared - C * ray.b / ray.a;
                    t8 = 2 * A * ray.b * k / aSquared - C * k / ray.a;
                    t9 = A * k * k / aSquared - 1;
                }
            }
            else
            {
                if (xAxis)
                {
                    denom = bSquared * radiusY * radiusY;
                    t7 = 1 / (radiusX * radiusX) + aSquared / denom;
                    t8 = 2 * ray.a * k / denom;
                }
                else
                {
                    denom = aSquared * radiusX * radiusX;
                    t7 = 1 / (radiusY * radiusY) + bSquared / denom;
                    t8 = 2 * ray.b * k / denom;
                }
                // Example: radii 2 and 2, line y=0 through the centre (a=0, b=1, c=0) gives k=0,
                // denom 4, t7 0.25, t8 0, t9 -1.
                t9 = k * k / denom - 1;
            }

            // In the example, Disc = 0 - 4*0.25*(-1) = 1.
            Disc = t8 * t8 - 4 * t7 * t9;
            if (intersectOnly)
            {
                return Disc; // <0 => miss, 0 => glancing; >0 => hit;
            }

            if (Disc <= 0)
            {
                return 0; // not attenuated
            }
            Disc = Math.Sqrt(Disc);

            if (xAxis)
            {
                tx1 = (-t8 + Disc) / (2 * t7);
                tx2 = (-t8 - Disc) / (2 * t7);
                ty1 = -(ray.a * tx1 + k) / ray.b;
                ty2 = -(ray.a * tx2 + k) / ray.b;
            }
            else
            {
                ty1 = (-t8 + Disc) / (2 * t7);
                ty2 = (-t8 - Disc) / (2 * t7);
                tx1 = -(ray.b * ty1 + k) / ray.a;
                tx2 = -(ray.b * ty2 + k) / ray.a;
            }
            double dx = tx1 - tx2;
            double dy = ty1 - ty2;
            // Shifting leaves the chord length unchanged; the example gives points (2,0) and
            // (-2,0), so length 4 times Density.
            return this.Density * Math.Sqrt(dx * dx + dy * dy);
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
                return new RectangleF((float)(x0 - radiusX), (float)(y0 + radiusY),
                    (float)(radiusX * 2), (float)(radiusY * 2));
            }
        }
    }
}
