/*
 * Checks the numeric results of the calibration code. Krivka's least-squares polynomial fit and
 * Krivka2's search over the constant term are both run on sample points from a known parabola.
 * ReportClass.AI_Result is checked for the verdict text and colour it gives for each antibody
 * index case. The points are stored as floats, so the coefficient assertions compare only to three
 * or four decimal places.
 */
using System.Collections.Generic;
using System.Drawing;
using Alvovik.Resources;
using Borelii.Kalibrace;
using Borelii.Reseni;
using DotNetMatrix;
using Xunit;

namespace Borelii.Tests
{
    public class CalculationTests
    {
        /// <summary>
        /// Returns five points of y = 0.5 + 0.2x + 0.01x² for x from 1 to 5. For example, x = 2
        /// gives y = 0.5 + 0.4 + 0.04 = 0.94.
        /// </summary>
        private static List<PointF> Parabola()
        {
            List<PointF> points = new List<PointF>();
            for (int x = 1; x <= 5; x++)
                points.Add(new PointF(x, (float)(0.5 + 0.2 * x + 0.01 * x * x)));
            return points;
        }

        [Fact]
        public void KrivkaFitsAQuadraticExactly()
        {
            Krivka krivka = new Krivka { PolynomStupen = 2, Points = Parabola() };
            GeneralMatrix x;
            double r2, r;
            krivka.Solve(out x, out r2, out r);
            Assert.Equal(0.5, x.Array[0][0], 3);
            Assert.Equal(0.2, x.Array[1][0], 3);
            Assert.Equal(0.01, x.Array[2][0], 4);
            Assert.True(r2 < 1e-9);
            // Evaluates the fitted curve at 10: 0.5 + 0.2·10 + 0.01·100 = 3.5.
            Assert.Equal(0.5 + 2 + 1, krivka.fx(x, 10), 3);
        }

        [Fact]
        public void Krivka2SearchesOnlyTheConstantTerm()
        {
            // A 3×1 matrix that starts at zero, with the linear and square terms set to the
            // parabola's values. The constant term is left at 0 for Krivka2 to find, stepping by
            // 0.1 until it reaches the 1e-10 precision.
            GeneralMatrix start = new GeneralMatrix(3, 1);
            start.Array[1][0] = 0.2;
            start.Array[2][0] = 0.01;
            Krivka2 krivka = new Krivka2 { VychoziKrivka = start, Krok = 0.1, Presnost = 1e-10, Points = Parabola() };
            GeneralMatrix x;
            double r2, r;
            krivka.Solve(out x, out r2, out r);
            Assert.Equal(0.5, x.Array[0][0], 2);
            // These are compared exactly, with no precision argument, because only the constant
            // term may be changed.
            Assert.Equal(0.2, x.Array[1][0]);
            Assert.Equal(0.01, x.Array[2][0]);

            // With no points there is nothing to fit, so the constant term stays at its start of 0
            // and the residual is 0.
            krivka.Points = new List<PointF>();
            krivka.Solve(out x, out r2, out r);
            Assert.Equal(0d, x.Array[0][0]);
            Assert.Equal(0d, r2);
        }

        [Theory]
        [InlineData(1.2, 50, 50, "Resource.strNegativeResult", "Green")]
        [InlineData(1.2, 100, 50, "Resource.strNextDilutionNecessary", "Black")]
        [InlineData(1.4, 50, 50, "Resource.strBoundaryResult", "Blue")]
        [InlineData(1.5, 50, 50, "Resource.strBoundaryResult", "Blue")]
        [InlineData(1.51, 50, 50, "Resource.strPOSITIVEResult", "Red")]
        [InlineData(-0.1, 50, 50, "Resource.strNoDeterminationNegative", "Black")]
        [InlineData(double.NaN, 50, 50, "Resource.strNoDeterminationNegative", "Black")]
        [InlineData(2.0, double.NaN, 50, "Resource.strNoDeterminationNotTested", "Black")]
        public void AntibodyIndexVerdict(double ai, double liquor, double serum, string key, string color)
        {
            Color c;
            // The expected text is looked up through ResourcesMan, so the comparison holds
            // whatever language is loaded.
            Assert.Equal(ResourcesMan.GetResource(key), ReportClass.AI_Result(ai, liquor, serum, 1d, 1d, 1d, out c));
            Assert.Equal(color, c.Name);
        }
    }
}
