/*
 * Plots the quadratic f(x) = d2·x² + d1·x + d0, with coefficients from rows 0 to 2 of the
 * coefficient matrix's first column, over x from 0.1 to 100, scaled linearly or in base-10
 * logarithms as the check box selects. Property setters store a value and invalidate; panel1_Paint
 * does all drawing, sampling the curve once per pixel column, taking the y range from those
 * samples and mapping curve, source points, error bars and cursor into a box inset 50 pixels. A
 * click or left drag stores the mouse position for the next paint. Translation events refresh the
 * check box caption.
 */
namespace Borelii.Krivky {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using DotNetMatrix;
    using Microsoft.Win32;
    using System.Security.Cryptography;
    using System.Reflection;
    using Borelii;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Drawing.Printing;
    using System.Data.OleDb;
    using System.Windows.Forms.DataVisualization.Charting;
    using Alvovik.Resources;
    using Alvovik;
    using Alvovik.Logging;


    public partial class ucKrivka : UserControl {
        #region Variables
        /// <summary>
        /// Read as a column of at least three rows: [0][0] is the constant, [1][0] the x
        /// coefficient and [2][0] the x² coefficient; null means no curve yet, and paint then works
        /// with zeros.
        /// </summary>
        private GeneralMatrix koeficientMatrix = null;
        private double r2 = 0;
        private double _presnost = 0;
        /// <summary>
        /// Percentage of the fitted value used for the error bars; 5 gives bars of ±5 % of f(x)
        /// around each measured point.
        /// </summary>
        private double deviation = 0;
        private List<PointF> sourcePoints = new List<PointF>();
        /// <summary>
        /// True draws both axes in decades; it mirrors chkLog10, which the designer also starts
        /// checked.
        /// </summary>
        private bool logaritmic = true;
        /// <summary>
        /// Last clicked panel position; Point.Empty, which is (0,0), stands for no cursor, so a
        /// click exactly at the panel's origin shows none.
        /// </summary>
        private Point pMouse = Point.Empty;
        #endregion

        #region Constructors
        public ucKrivka() {
            InitializeComponent();
            // The translation is loaded before ChangeLanguage so the caption lookup resolves in
            // the application language.
            ResourcesMan.LoadTranslation(Settings.ApplicationLanguage);
            ChangeLanguage();
            ResourcesMan.NewTranslationEvent += new ResourcesMan.NewTranslationDelegate(ResourcesMan_NewTranslationEvent);

            // Panel keeps DoubleBuffered protected, so it is set through reflection; the panel
            // then paints into a buffer, which reduces flicker while dragging repaints it
            // continuously.
            typeof(Panel).InvokeMember(
                "DoubleBuffered",
                BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null,
                panel1, new object[] { true });

        }
        #endregion

        #region Properties
        /// <summary>
        /// ReadOnly(true) makes the property grid show the list as read-only; code can still
        /// replace it and the setter repaints, but changes made to the list in place do not repaint
        /// by themselves.
        /// </summary>
        [ReadOnly(true)]
        public List<PointF> SourcePoints {
            get {
                return sourcePoints;
            }
            set {
                this.sourcePoints = value;
                this.Invalidate(true);
            }
        }
        [ReadOnly(true)]
        public GeneralMatrix KoeficientMatrix {
            get {
                return koeficientMatrix;
            }
            set {
                koeficientMatrix = value;
                this.Invalidate(true);
            }
        }
        public double R2 {
            get {
                return r2;
            }
            set {
                r2 = value;
                this.Invalidate(true);
            }
        }
        public double Presnost {
            get {
                return _presnost;
            }
            set {
                _presnost = value;
                this.Invalidate(true);
            }
        }
        public double Deviation {
            get {
                return deviation;
            }
            set {
                deviation = value;
                this.Invalidate(true);
            }
        }
        public bool Logaritmic {
            get {
                return logaritmic;
            }
            set {
                logaritmic = value;
                // Setting the check box raises CheckedChanged when the state changes, and that
                // handler writes the same value back and repaints again.
                chkLog10.Checked = value;
                this.Invalidate(true);
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Prints the highest power first; d1 and d0 get a leading " +" when non-negative, while
        /// negative values carry their own minus. For d2=0.5, d1=-2, d0=3 the result is "f(x)=
        /// 0.500000 x^2 -2.0000000 x  +3.0000000".
        /// </summary>
        private string FormatMatrix(GeneralMatrix matrix) {
            double d0 = matrix.Array[0][0];
            double d1 = matrix.Array[1][0];
            double d2 = matrix.Array[2][0];

            return "f(x)= " + ((d2 < 0) ? "" : "") + d2.ToString("0.000000") +
                " x^2 " + ((d1 < 0) ? "" : " +") + d1.ToString("0.0000000") +
                " x " + ((d0 < 0) ? "" : " +") + d0.ToString("0.0000000");
        }
        private void panel1_Paint(object sender, PaintEventArgs e) {
            // Any exception escaping a step below ends the paint silently, leaving whatever was
            // already drawn.
            try {
                // With no matrix yet the curve is taken as zero, so the axes and points still show.
                double d0 = koeficientMatrix != null ? koeficientMatrix.Array[0][0] : 0;
                double d1 = koeficientMatrix != null ? koeficientMatrix.Array[1][0] : 0;
                double d2 = koeficientMatrix != null ? koeficientMatrix.Array[2][0] : 0;
                if (koeficientMatrix != null) {
                    e.Graphics.DrawString(FormatMatrix(koeficientMatrix),
                       this.Font, Brushes.Black, new PointF(0, 0));

                }

                // The 50-pixel margin on every side leaves room for the tick labels; on a 600 ×
                // 400 panel the plot box runs from (50, 50) to (550, 350).
                float offset = 50f;
                float zacatekX = offset;
                float zacatekY = offset;
                float konecX = panel1.ClientRectangle.Width - offset;
                float konecY = panel1.ClientRectangle.Height - offset;
                float minX = float.MaxValue;
                float minY = float.MaxValue;
                float maxX = float.MinValue;
                float maxY = float.MinValue;

                // The x range is fixed and independent of the source points; 0.1 keeps the lower
                // end positive so its logarithm exists.
                minX = .1f;
                maxX = 100f;

                // The y range starts as f at both ends of the x range and is widened below to the
                // smallest and largest sampled values.
                minY = (float)((d2 * Math.Pow(minX, 2) + d1 * minX + d0));
                maxY = (float)((d2 * Math.Pow(maxX, 2) + d1 * maxX + d0));
                // Checks f at the ends of the x range: a negative value at 0.1, or at 100 in
                // logarithmic mode, leaves just the formula and the red message, without axes or
                // points.
                if ((logaritmic && maxY < 0) || minY < 0) {
                    StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ResourcesMan.GetResource("Resource.strFunctionCanNotBeDisplayed"), this.Font, Brushes.Red, (zacatekX + konecX) / 2, (konecY + zacatekY) / 2, sf);
                    return;
                }

                // Pixel counts of the plot box including both edges; with the 600 × 400 example
                // they are 501 and 301.
                float sirkaX = (konecX - zacatekX + 1);
                float sirkaY = konecY - zacatekY + 1;

                List<PointF> vykres = new List<PointF>();
                double newY = 0;
                double x = 0;
                if (logaritmic) {
                    // Steps evenly in log10(x) so each sample falls on one pixel column: from -1
                    // up to 2 in steps of 3/501 ≈ 0.006 for a 501-pixel width, about 501 samples.
                    for (double i = Math.Log10(minX); i < Math.Log10(maxX); i += (Math.Log10(maxX) - Math.Log10(minX)) / sirkaX) {
                        x = (Math.Pow(10, i));
                        newY = (d2 * Math.Pow(x, 2) + d1 * x + d0);
                        vykres.Add(new PointF((float)x, (float)(newY)));
                        minY = Math.Min(minY, (float)newY);
                        maxY = Math.Max(maxY, (float)newY);
                    }
                }
                else {
                    // The same one-sample-per-column sampling on a linear scale: steps of 99.9/501
                    // ≈ 0.2 starting at 0.1 for a 501-pixel width.
                    for (double i = minX; i < maxX; i += (maxX - minX) / sirkaX) {
                        x = (i);
                        newY = (d2 * Math.Pow(x, 2) + d1 * x + d0);
                        vykres.Add(new PointF((float)x, (float)(newY)));
                        minY = Math.Min(minY, (float)newY);
                        maxY = Math.Max(maxY, (float)newY);
                    }
                }

                //Создаем оси графика
                e.Graphics.DrawLine(Pens.Black, zacatekX, zacatekY, zacatekX, konecY);//оси
                e.Graphics.DrawLine(Pens.Black, zacatekX, konecY, konecX, konecY);//оси
                float schodek = 4;
                float pulSchodek = schodek / 2;
                // Tick labels need at least two samples; the middle ones come from the sample at
                // index Count/2.
                if (vykres.Count > 1) {
                    //Отметки на оси x
                    StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Near;
                    e.Graphics.DrawString(minX.ToString("0.00###"), this.Font, Brushes.Black, zacatekX, konecY + schodek, sf);
                    e.Graphics.DrawString(maxX.ToString("0.00###"), this.Font, Brushes.Black, konecX, konecY + schodek, sf);
                    // The middle x label is the middle sample's own x, about 3.16 in logarithmic
                    // mode and about 50 in linear mode, placed at the box centre.
                    e.Graphics.DrawString(vykres[vykres.Count / 2].X.ToString("0.00###"), this.Font, Brushes.Black, (zacatekX + konecX) / 2, konecY + schodek, sf);
                    e.Graphics.DrawLine(Pens.Black, zacatekX, konecY - pulSchodek, zacatekX, konecY + pulSchodek);
                    e.Graphics.DrawLine(Pens.Black, konecX, konecY - pulSchodek, konecX, konecY + pulSchodek);
                    e.Graphics.DrawLine(Pens.Black, (zacatekX + konecX) / 2, konecY - pulSchodek, (zacatekX + konecX) / 2, konecY + pulSchodek);
                    //Отметки на оси y
                    sf = new StringFormat(StringFormat.GenericTypographic);
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(minY.ToString("0.00###"), this.Font, Brushes.Black, zacatekX - schodek, konecY, sf);
                    e.Graphics.DrawString(maxY.ToString("0.00###"), this.Font, Brushes.Black, zacatekX - schodek, zacatekY, sf);
                    // The middle y tick sits where the middle sample's y maps, not halfway up,
                    // using the same mapping as the curve below.
                    newY = 0;
                    if (logaritmic)
                        newY = (float)(konecY - (Math.Log10(vykres[vykres.Count / 2].Y) - Math.Log10(minY)) / ((Math.Log10(maxY) - Math.Log10(minY)) / sirkaY));
                    else
                        newY = (float)(konecY - (vykres[vykres.Count / 2].Y - minY) / ((maxY - minY) / sirkaY));
                    e.Graphics.DrawString(vykres[vykres.Count / 2].Y.ToString("0.00###"), this.Font, Brushes.Black, zacatekX - schodek, (float)newY, sf);
                    e.Graphics.DrawLine(Pens.Black, zacatekX - pulSchodek, zacatekY, zacatekX + pulSchodek, zacatekY);
                    e.Graphics.DrawLine(Pens.Black, zacatekX - pulSchodek, konecY, zacatekX + pulSchodek, konecY);
                    e.Graphics.DrawLine(Pens.Black, zacatekX - pulSchodek, (float)newY, zacatekX + pulSchodek, (float)newY);
                }

                // Screen coordinates: one per curve sample, one per source point, and for each
                // source point the upper [i,0] and lower [i,1] ends of its error bar.
                PointF[] vykresGraph = new PointF[vykres.Count];
                PointF[] sourceGraph = new PointF[sourcePoints.Count];
                PointF[,] sourceGraphError = new PointF[sourcePoints.Count, 2];

                double delkaDilkuX = 0;
                double delkaDilkuY = 0;
                if (logaritmic) {
                    // Log units per pixel; a value v maps to konecY - (log10(v) - log10(minY)) /
                    // delkaDilkuY, so minY lands on the bottom axis. With minY 1, maxY 100 and
                    // sirkaY 301, y = 10 maps to 350 - 150.5 = 199.5.
                    delkaDilkuX = (Math.Log10(maxX) - Math.Log10(minX)) / sirkaX;
                    delkaDilkuY = (Math.Log10(maxY) - Math.Log10(minY)) / sirkaY;
                    for (int i = 0; i < vykres.Count; i++) {
                        // Curve sample i goes straight to column zacatekX + i, matching how the
                        // samples were spaced.
                        vykresGraph[i] = new PointF(zacatekX + i, (float)(konecY - (Math.Log10(vykres[i].Y) - Math.Log10(minY)) / delkaDilkuY));
                    }
                    for (int i = 0; i < sourcePoints.Count; i++) {
                        sourceGraph[i] = new PointF((float)(zacatekX + (Math.Log10(sourcePoints[i].X) - Math.Log10(minX)) / delkaDilkuX), (float)(konecY - (Math.Log10(sourcePoints[i].Y) - Math.Log10(minY)) / delkaDilkuY));


                        // The bar is centred on the measured y and its half-length is deviation
                        // percent of the fitted f at the same x: f = 200 and deviation 5 give y ±
                        // 10.
                        x = sourcePoints[i].X;
                        newY = (d2 * Math.Pow(x, 2) + d1 * x + d0);

                        //доверительный интервал
                        double plus = sourcePoints[i].Y + newY * deviation / 100;
                        double minus = sourcePoints[i].Y - newY * deviation / 100;
                        sourceGraphError[i, 0] = new PointF((float)(zacatekX + (Math.Log10(x) - Math.Log10(minX)) / delkaDilkuX), (float)(konecY - (Math.Log10(plus) - Math.Log10(minY)) / delkaDilkuY));
                        sourceGraphError[i, 1] = new PointF((float)(zacatekX + (Math.Log10(x) - Math.Log10(minX)) / delkaDilkuX), (float)(konecY - (Math.Log10(minus) - Math.Log10(minY)) / delkaDilkuY));
                    }
                }
                else {
                    // Linear mode: data units per pixel, with the same bottom-left origin as the
                    // logarithmic branch.
                    delkaDilkuX = (maxX - minX) / sirkaX;
                    delkaDilkuY = (maxY - minY) / sirkaY;
                    for (int i = 0; i < vykres.Count; i++) {
                        vykresGraph[i] = new PointF(zacatekX + i, (float)(konecY - (vykres[i].Y - minY) / delkaDilkuY));
                    }
                    for (int i = 0; i < sourcePoints.Count; i++) {
                        sourceGraph[i] = new PointF((float)(zacatekX + (sourcePoints[i].X - minX) / delkaDilkuX), (float)(konecY - (sourcePoints[i].Y - minY) / delkaDilkuY));


                        x = sourcePoints[i].X;
                        newY = (d2 * Math.Pow(x, 2) + d1 * x + d0);

                        //доверительный интервал
                        double plus = sourcePoints[i].Y + newY * deviation / 100;
                        double minus = sourcePoints[i].Y - newY * deviation / 100;
                        sourceGraphError[i, 0] = new PointF((float)(zacatekX + (x - minX) / delkaDilkuX), (float)(konecY - (plus - minY) / delkaDilkuY));
                        sourceGraphError[i, 1] = new PointF((float)(zacatekX + (x - minX) / delkaDilkuX), (float)(konecY - (minus - minY) / delkaDilkuY));
                    }
                }
                //В случае ошибки вывести сообщение красным
                try {
                    // If DrawLines throws, the red message is drawn in place of the curve and
                    // painting continues with the points.
                    e.Graphics.DrawLines(Pens.Blue, vykresGraph);
                }
                catch {
                    StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    e.Graphics.DrawString(ResourcesMan.GetResource("Resource.strFunctionCanNotBeDisplayed"), this.Font, Brushes.Red, (zacatekX + konecX) / 2, (konecY + zacatekY) / 2, sf);
                }

                //отрисовываем исходные данные
                float tecka = 5;
                float puldilci = tecka / 2;
                // Each point is a green cross 10 pixels wide and its error bar a vertical line
                // with 5-pixel caps; a point that throws while drawing is skipped and the rest are
                // still drawn.
                for (int i = 0; i < sourceGraph.Length; i++) {
                    try {
                        float x1 = sourceGraph[i].X;
                        float y1 = sourceGraph[i].Y;
                        e.Graphics.DrawLine(Pens.DarkOliveGreen, x1 - tecka, y1, x1 + tecka, y1);
                        e.Graphics.DrawLine(Pens.DarkOliveGreen, x1, y1 - tecka, x1, y1 + tecka);

                        x1 = sourceGraphError[i, 0].X;
                        y1 = sourceGraphError[i, 0].Y;
                        e.Graphics.DrawLine(Pens.DarkOliveGreen, x1 - puldilci, y1, x1 + puldilci, y1);

                        var x2 = sourceGraphError[i, 1].X;
                        var y2 = sourceGraphError[i, 1].Y;
                        e.Graphics.DrawLine(Pens.DarkOliveGreen, x2 - puldilci, y2, x2 + puldilci, y2);

                        e.Graphics.DrawLine(Pens.DarkOliveGreen, x1, y1, x2, y2);
                    }
                    catch { }
                }

                if (pMouse != Point.Empty) {
                    try {
                        StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
                        sf.Alignment = StringAlignment.Center;
                        sf.LineAlignment = StringAlignment.Far;
                        // The cursor reads the curve sample in the clicked column: a click at x =
                        // 150 uses vykres[100]. A click outside the sampled columns throws, and
                        // the empty catch skips the cursor.
                        PointF pt = vykres[(int)(pMouse.X - zacatekX)];
                        e.Graphics.DrawLine(Pens.Red, pMouse.X, konecY - pulSchodek, pMouse.X, konecY + pulSchodek);
                        e.Graphics.DrawString(pt.X.ToString("0.00###"), this.Font, Brushes.Red, pMouse.X, konecY - schodek, sf);
                        sf.Alignment = StringAlignment.Near;
                        sf.LineAlignment = StringAlignment.Center;
                        newY = 0;
                        // The red y mark uses the same mapping as the curve, so it sits on the
                        // curve in the clicked column.
                        if (logaritmic)
                            newY = (float)(konecY - (Math.Log10(pt.Y) - Math.Log10(minY)) / delkaDilkuY);
                        else
                            newY = (float)(konecY - (pt.Y - minY) / delkaDilkuY);
                        e.Graphics.DrawLine(Pens.Red, zacatekX - pulSchodek, (float)newY, zacatekX + pulSchodek, (float)newY);
                        e.Graphics.DrawString(pt.Y.ToString("0.00###"), this.Font, Brushes.Red, zacatekX + schodek, (float)newY, sf);
                        // A red cross marks the curve point under the cursor.
                        e.Graphics.DrawLine(Pens.Red, pMouse.X - tecka, (float)newY, pMouse.X + tecka, (float)newY);
                        e.Graphics.DrawLine(Pens.Red, pMouse.X, (float)newY - tecka, pMouse.X, (float)newY + tecka);
                    }
                    catch {
                    }
                }

            }
            catch {
            }
        }
        /// <summary>
        /// The user's check box choice sets the mode directly; the Logaritmic setter also ends up
        /// here when it changes the box.
        /// </summary>
        private void chkLog10_CheckedChanged(object sender, EventArgs e) {
            logaritmic = chkLog10.Checked;
            this.Invalidate(true);
        }
        /// <summary>
        /// Stores the click in panel coordinates, which paint turns into a sample index by
        /// subtracting the 50-pixel margin.
        /// </summary>
        private void panel1_MouseClick(object sender, MouseEventArgs e) {
            pMouse = e.Location;
            this.Invalidate(true);
        }
        #endregion

        private void ResourcesMan_NewTranslationEvent(string NewLang) {
            ChangeLanguage();
        }

        /// <summary>
        /// Called from the constructor and on each translation change; it sets just the check box
        /// caption.
        /// </summary>
        public void ChangeLanguage() {
            chkLog10.Text = ResourcesMan.GetResource("ucKrivka.chkLog10");
        }

        /// <summary>
        /// Dragging with the left button repeats the click handling, so the cursor follows the
        /// mouse.
        /// </summary>
        private void panel1_MouseMove(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                panel1_MouseClick(sender, e);
            }

        }

    }
}
