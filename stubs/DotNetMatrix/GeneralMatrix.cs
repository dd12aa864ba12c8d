// Stand-in for the outside DotNetMatrix library (no package registry serves it): only the members
// that Borelii calls, written from those callers.
using System;

namespace DotNetMatrix
{
    /// <summary>
    /// A dense real matrix stored as rows of columns.
    /// </summary>
    public class GeneralMatrix
    {
        private double[][] a;

        public GeneralMatrix(int m, int n) : this(m, n, 0d)
        {
        }

        public GeneralMatrix(int m, int n, double s)
        {
            a = new double[m][];
            for (int i = 0; i < m; i++)
            {
                a[i] = new double[n];
                for (int j = 0; j < n; j++)
                    a[i][j] = s;
            }
        }

        public double[][] Array
        {
            get { return a; }
        }

        public int RowDimension
        {
            get { return a.Length; }
        }

        public GeneralMatrix Copy()
        {
            GeneralMatrix copy = new GeneralMatrix(a.Length, a.Length == 0 ? 0 : a[0].Length);
            for (int i = 0; i < a.Length; i++)
                a[i].CopyTo(copy.a[i], 0);
            return copy;
        }

        /// <summary>
        /// Solves this · X = B for a square matrix by Gaussian elimination with partial pivoting.
        /// </summary>
        public GeneralMatrix Solve(GeneralMatrix B)
        {
            int n = a.Length;
            // Unlike DotNetMatrix, which solves a non-square matrix by least squares through a QR
            // decomposition, this stub throws ArgumentException for any matrix that is not square.
            if (n == 0 || a[0].Length != n || B.RowDimension != n)
                throw new ArgumentException("Matrix must be square and match the right-hand side.");
            GeneralMatrix lu = Copy();
            GeneralMatrix x = B.Copy();
            double[][] m = lu.a, b = x.a;
            for (int k = 0; k < n; k++)
            {
                int p = k;
                for (int i = k + 1; i < n; i++)
                    if (Math.Abs(m[i][k]) > Math.Abs(m[p][k]))
                        p = i;
                if (m[p][k] == 0d)
                    throw new SystemException("Matrix is singular.");
                double[] t = m[p]; m[p] = m[k]; m[k] = t;
                t = b[p]; b[p] = b[k]; b[k] = t;
                for (int i = k + 1; i < n; i++)
                {
                    double f = m[i][k] / m[k][k];
                    for (int j = k; j < n; j++)
                        m[i][j] -= f * m[k][j];
                    for (int j = 0; j < b[i].Length; j++)
                        b[i][j] -= f * b[k][j];
                }
            }
            for (int k = n - 1; k >= 0; k--)
                for (int j = 0; j < b[k].Length; j++)
                {
                    double s = b[k][j];
                    for (int i = k + 1; i < n; i++)
                        s -= m[k][i] * b[i][j];
                    b[k][j] = s / m[k][k];
                }
            return x;
        }
    }
}
