/*
 * Fits a polynomial of degree PolynomStupen to Points by least squares and measures how far the
 * points lie from it. Solve builds the normal equations in PrepareMatrices, solves them with
 * GeneralMatrix.Solve, and passes the coefficient column X to ComputeOdchylka for the residuals. X
 * holds the coefficients from the constant term upward, the order fx reads them in. Points and
 * PolynomStupen must be set before Solve is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DotNetMatrix;

namespace Borelii.Reseni
{
    public class Krivka
    {
        private bool removeDeviatedPoints = false;
        private double deviation = 30;
        private List<PointF> points;
        private List<PointF> pointsRemoved;
        private int polynomStupen;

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
            set {
                // Assigning a new point list also starts a fresh, empty PointsRemoved list.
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

        public void Solve(out GeneralMatrix X, out double R2, out double R)
        {
            GeneralMatrix A,B;

            Solve(out X, out R2, out R, out A, out B);
        }
        private void Solve(out GeneralMatrix X, out double R2, out double R,out GeneralMatrix A,out GeneralMatrix B)
        {
            PrepareMatrices(out A, out B, points);
            X = A.Solve(B);

            // Kvalita prolozeni funkce
            ComputeOdchylka(X, out R2, out R,points);
        }
        public double fx(GeneralMatrix X, double value)
        {
            // Reads only rows 0 to 2, so it evaluates a quadratic and needs X to have at least
            // three rows, i.e. PolynomStupen of 2 or more.
            return X.Array[2][0] * Math.Pow(value, 2) + X.Array[1][0] * value + X.Array[0][0];
        }
        /// <summary>
        /// R2 is the sum of squared differences between each point's Y and the polynomial at its X,
        /// using every row of X; R is its square root.
        /// </summary>
        private void ComputeOdchylka(GeneralMatrix X, out double R2, out double R,List<PointF> points)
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
        /// Builds the normal equations A·X = B, where A[r][c] is the sum of x^(r+c) and B[r] is the
        /// sum of x^r·y over all points. For points (0,1), (1,3), (2,7) and degree 2, row 0 of A is
        /// [3, 3, 5] and B[0] is 11. The solution is X = [1, 1, 1], i.e. y = 1 + x + x², and R2 is
        /// 0.
        /// </summary>
        private void PrepareMatrices(out GeneralMatrix A, out GeneralMatrix B, List<PointF> points)
        {
            int A_rowDimension = this.polynomStupen + 1;
            int A_columnDimension = A_rowDimension;

            A = new GeneralMatrix(A_rowDimension, A_columnDimension);
            B = new GeneralMatrix(A_rowDimension, 1, double.NaN);
            

            for (int rd = 0; rd < A_rowDimension; rd++)
            {
                for (int rd2 = 0; rd2 < A_columnDimension; rd2++)
                {
                    double sum = 0d;
                    foreach (PointF pF in points)
                    {
                        sum += Math.Pow(pF.X, rd) * Math.Pow(pF.X, rd2);
                    }
                    A.Array[rd][rd2] = sum;
                }
                // B is created filled with NaN, so each entry is zeroed before the sum is added
                // into it.
                B.Array[rd][0] = 0;
                foreach (PointF pF in points)
                {
                    B.Array[rd][0] += Math.Pow(pF.X, rd) * pF.Y;
                }
            }
        }

    }
}
