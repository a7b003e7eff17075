using System.Linq;
using System.Drawing;

namespace ComputeEdgeReadings
{
    /// <summary>
    /// Base class from which my test objects are derived
    /// </summary>
    abstract class Shape
    {
        public Color DrawnColour;
        public double x0 { get; protected set; }
        public double y0 { get; protected set; }
        public double Density { get; protected set; }
        /// <summary>
        /// Built fresh on each access from x0 and y0, like Centroid.
        /// </summary>
        protected PointD Centre { get { return new PointD(x0, y0); } }
        protected Shape(double x0, double y0, double density)
        {
            this.x0 = x0;
            this.y0 = y0;
            this.Density = density;
        }
        
        /// <summary>
        /// Defaults are an empty rectangle and a null outline; a shape that should be drawn
        /// overrides them.
        /// </summary>
        public virtual RectangleF RectF
        {
            get { return new RectangleF(); }
        }

        public virtual PointF[] Outline
        {
            get { return null; }
        }

        public virtual PointD Centroid
        {
            get { return new PointD(this.x0, this.y0); }
        }

        /// <summary>
        /// Find out how much the specified line (vector) is attenuated by traversing the test object
        /// </summary>
        /// <param name="ray">(pixels)</param>
        /// <returns></returns>
        public abstract double Attenuation(Ray ray);

    }
}
