/*
 * Fits a quadratic whose x² and x coefficients are taken from VychoziKrivka, searching only for
 * the constant term that minimises the sum of squared residuals over Points. Solve steps the
 * constant away from VychoziKrivka's constant by Krok. It reverses and halves the step whenever
 * the sum grows, and stops once two consecutive sums differ by less than Presnost. A ValueTmp
 * carries the previous constant and its sum from one iteration to the next. The result X always
 * has three rows, ordered constant, x, x², which is how fx and ComputeOdchylka read it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DotNetMatrix;

namespace Borelii.Reseni
{
    public class Krivka2
    {
        private bool removeDeviatedPoints = false;
        private double deviation = 30;
        private List<PointF> points;
        private List<PointF> pointsRemoved;
        private int polynomStupen;

        private GeneralMatrix _VychoziKrivka;
        private double _krok;
        private double _presnost;

        public bool RemoveDeviatedPoints
        {
            get { return removeDeviatedPoints; }
            set { removeDeviatedPoints = value; }
        }
        public double Deviation
        {
            get { return deviation; }
            set { deviation = value; }
        }
        public List<PointF> Points
        {
            get { return points; }
            set
            {
                points = value;
                pointsRemoved = new List<PointF>();
            }
        }
        public List<PointF> PointsRemoved
        {
            get { return pointsRemoved; }
        }
        public int PolynomStupen
        {
            get { return polynomStupen; }
            set { polynomStupen = value; }
        }
        public GeneralMatrix VychoziKrivka
        {
            get { return _VychoziKrivka; }
            set { _VychoziKrivka = value; }
        }
        public double Krok
        {
            get { return _krok; }
            set { _krok = value; }
        }
        public double Presnost
        {
            get { return _presnost; }
            set { _presnost = value; }
        }

        public void Solve(out GeneralMatrix X, out double R2, out double R)
        {
            R2 = 0;
            R = 0;
            X = new GeneralMatrix(3, 1);

            //vypocet bodu na krivce
            double krok = _krok;
            double akt = _VychoziKrivka.Array[0][0];
            ValueTmp valueTmp = new ValueTmp(double.NaN, double.NaN);

            // With no points, the initial curve is returned unchanged and R2 and R stay 0.
            if (points.Count == 0)
            {
                X.Array[0][0] = VychoziKrivka.Array[0][0];
                X.Array[1][0] = VychoziKrivka.Array[1][0];
                X.Array[2][0] = VychoziKrivka.Array[2][0];
            }
            else
            {
                // Trace for one point (0, 3), x² and x coefficients 0, start 0 and Krok 1: the
                // constants 1, 2, 3, 4 give sums 4, 1, 0, 1. At 4 the sum grew, so the step
                // becomes -0.5 and the search turns back towards 3 with ever smaller steps.
                while (true)
                {
                    akt += krok;
                    double sum = CountSuma(akt, points, _VychoziKrivka.Array[2][0], _VychoziKrivka.Array[1][0]);

                    // The first pass only records the starting sum, because there is no earlier
                    // sum to compare it with.
                    if (double.IsNaN(valueTmp.sum))
                    {
                        valueTmp.sum = sum;
                        valueTmp.konstanta = akt;
                    }
                    else
                    {
                        // A larger sum means the minimum was stepped over, so flipping and halving
                        // the step narrows the search around it.
                        if (valueTmp.sum < sum)
                            krok = -1 * (krok / 2);

                        // Adding double.Epsilon lets a Presnost of 0 still stop when two sums are
                        // exactly equal. On stopping, the constant kept is the one from the
                        // previous step, not this step's akt.
                        if (Math.Abs(valueTmp.sum - sum) < Presnost + double.Epsilon)
                            break;
                        else
                        {
                            valueTmp.konstanta = akt;
                            valueTmp.sum = sum;
                        }
                    }
                }

                X.Array[2][0] = _VychoziKrivka.Array[2][0];
                X.Array[1][0] = _VychoziKrivka.Array[1][0];
                X.Array[0][0] = valueTmp.konstanta;

                //vypocet odchylky mezi bodem a funkci
                ComputeOdchylka(X, out R2, out R, points);
            }
        }
        /// <summary>
        /// Sums the squared residuals over every point, using all three rows of X; R is the square
        /// root of that sum.
        /// </summary>
        private void ComputeOdchylka(GeneralMatrix X, out double R2, out double R, List<PointF> points)
        {
            R2 = 0d;

            foreach (PointF pF in points)
            {
                double fx = 0d;
                for (int j = 0; j < X.RowDimension; j++)
                {
                    fx += X.Array[j][0] * Math.Pow(pF.X, j);
                }
                R2 += Math.Pow((pF.Y - fx), 2);//ch[y2] - funcCH[y2] Pow 2
            }
            R = Math.Sqrt(R2);//ZCH ch[0] sum na druhe pro vypocet sigmy
        }

        /// <summary>
        /// Returns the sum of squared residuals over sourcePoints for the curve x2·X² + x·X + i.
        /// </summary>
        private double CountSuma(double i, List<PointF> sourcePoints, double x2, double x)
        {
            double count = 0;
            foreach (PointF pF in sourcePoints)
            {
                double funcZCH = (x2 * pF.X * pF.X) + (x * pF.X) + i;
                double y = funcZCH - pF.Y;
                double y2 = Math.Pow(y, 2);
                count += y2;
            }

            return count;
        }

        public double fx(GeneralMatrix X, double value)
        {
            return X.Array[2][0] * Math.Pow(value, 2) + X.Array[1][0] * value + X.Array[0][0];
        }
    }
    /// <summary>
    /// Holds the previous step's residual sum and the constant that produced it; a NaN sum means
    /// nothing has been recorded yet.
    /// </summary>
    public class ValueTmp
    {
        public double sum;
        public double konstanta;

        public ValueTmp(double s, double c)
        {
            sum = s;
            konstanta = c;
        }
    }
}
