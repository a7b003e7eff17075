using System;
using System.Linq;
using ComputeEdgeReadings;
using CTMath;
using Xunit;

public class ShapeTests
{
	static Ray Line(double x1, double y1, double x2, double y2)
	{
		return new Ray(new PointD(x1, y1), new PointD(x2, y2));
	}

	static Ray Horizontal(double y) { return Line(0, y, 1, y); }

	[Fact]
	public void EachShapeGivesItsChordTimesDensity()
	{
		Assert.Equal(2 * 0.8, new Circle(0, 0, 0.5, 2).Attenuation(Horizontal(0.3)), 9);
		Assert.Equal(3 * 0.5, new Ellipse(0.1, 0, 0.5, 0.25, 0, 3).Attenuation(Line(0.1, 0, 0.1, 1)), 9);
		Assert.Equal(0.5, new Ellipse(0, 0, 0.5, 0.25, 90, 1).Attenuation(Horizontal(0)), 9);
		// Rotated counter-clockwise by 45 degrees, the long axis lies along y = x.
		Assert.Equal(1.0, new Ellipse(0, 0, 0.5, 0.1, 45, 1).Attenuation(Line(0, 0, 1, 1)), 9);
		Assert.Equal(0.2, new Ellipse(0, 0, 0.5, 0.1, 45, 1).Attenuation(Line(0, 0, 1, -1)), 9);
		// A square turned by 45 degrees is a diamond with corners 0.2 * sqrt(2) from its centre.
		Assert.Equal(2 * (0.2 * Math.Sqrt(2) - 0.1), new Square(0, 0, 0.2, 45, 1).Attenuation(Horizontal(0.1)), 9);
		Assert.Equal(0.4, new Square(0.5, 0, 0.2, 0, 1).Attenuation(Horizontal(0.1)), 9);
		Assert.Equal(2 * 0.6, new RectShape(0, 0, 0.3, 0.1, 0, 2).Attenuation(Horizontal(0.05)), 9);
		// Turned by 30 degrees, a line along x through the centre leaves by the long sides.
		Assert.Equal(0.4, new RectShape(0, 0, 0.3, 0.1, 30, 1).Attenuation(Horizontal(0)), 9);
		Assert.Equal(0.75, new Triangle(0, 0, 1, 0, 0, 1, 1).Attenuation(Horizontal(0.25)), 9);
		Assert.Equal(0.5, new Triangle(0, 0, 1, 0, 0, 1, 1).Attenuation(Line(0.5, 0, 0.5, 1)), 9);
	}

	[Fact]
	public void TangentCornerAndMissingRaysGiveNothing()
	{
		Assert.Equal(0, new Circle(0, 0, 0.5, 2).Attenuation(Horizontal(0.5)));
		Assert.Equal(0, new Ellipse(0, 0, 0.5, 0.25, 0, 1).Attenuation(Horizontal(0.25)));
		Assert.Equal(0, new Square(0, 0, 0.2, 45, 1).Attenuation(Horizontal(0.2 * Math.Sqrt(2))), 9);
		Assert.Equal(0, new RectShape(0, 0, 0.3, 0.1, 0, 1).Attenuation(Horizontal(0.3)));
		Assert.Equal(0, new Triangle(0, 0, 1, 0, 0, 1, 1).Attenuation(Horizontal(1)));
		Assert.Equal(0, new Triangle(0, 0, 1, 0, 0, 1, 1).Attenuation(Horizontal(-0.1)));
	}

	[Fact]
	public void ABeamIsNewParallelRaysWhoseIntensitiesSumToOne()
	{
		var beamGen = new BeamGen(0.02);
		Ray[] beam = beamGen.GetBeam(Math.PI / 2);
		Ray[] again = beamGen.GetBeam(Math.PI / 2);

		Assert.NotSame(beam[0], again[0]);
		Assert.Equal(1, beam.Sum(ray => ray.Intensity), 12);
		Ray middle = beam[beam.Length / 2];
		Assert.True(middle.Intensity > beam[0].Intensity);
		// At 90 degrees the rays run along y, spread across x within the FWHM's reach.
		foreach (Ray ray in beam) {
			Assert.Equal(0, ray.b, 12);
			Assert.InRange(-ray.c / ray.a, -0.02, 0.02);
		}
		Assert.Equal(0, -middle.c / middle.a, 12);
	}
}
