/*
 * Shows the same quadratic fit on a Chart control: series K carries the curve at whole-number x
 * from 0 to the largest source x, B the source points, and C the clicked position converted back
 * to axis values. Setters store a value and invalidate, and chart1_Paint clears and refills all
 * three series on each paint after writing the formula and R² at the top left. The check box
 * switches the chart's x axis between linear and logarithmic, and translation events refresh its
 * caption.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DotNetMatrix;
using System.Windows.Forms.DataVisualization.Charting;
using Alvovik;
using Alvovik.Resources;

namespace Borelii.Krivky {
    public partial class ucKrivka2 : UserControl {
        #region Variables
        private double r2 = 0;
        private double deviation = 0;
        private List<PointF> sourcePoints = new List<PointF>();
        private bool logaritmic = true;
        /// <summary>
        /// Point.Empty means no click yet; otherwise it holds the chart1 pixel coordinates of the
        /// last click.
        /// </summary>
        private Point pMouse = Point.Empty;
        private GeneralMatrix koeficientMatrix = null;
        private double _step = 0;
        private double _rozmeziPlusMinus = 0;
        private double _vypocitanaKonstanta = 0;
        private double _presnost = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// The translation is loaded before ChangeLanguage so the caption resolves; the handler
        /// added last is removed in the designer's Dispose.
        /// </summary>
        public ucKrivka2() {
            InitializeComponent();
            ResourcesMan.LoadTranslation(Settings.ApplicationLanguage);
            ChangeLanguage();
            ResourcesMan.NewTranslationEvent += new ResourcesMan.NewTranslationDelegate(ResourcesMan_NewTranslationEvent);
        }
        #endregion

        #region Properties
        public double R2 {
            get {
                return r2;
            }
            set {
                r2 = value;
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
        public double Step {
            get {
                return _step;
            }
            set {
                _step = value;
                this.Invalidate(true);
            }
        }
        public double RozmeziPlusMinus {
            get {
                return _rozmeziPlusMinus;
            }
            set {
                _rozmeziPlusMinus = value;
                this.Invalidate(true);
            }
        }
        public double VypocitanaKonstanta {
            get {
                return _vypocitanaKonstanta;
            }
            set {
                _vypocitanaKonstanta = value;
                this.Invalidate(true);
            }
        }
        public double Presnost {
            get {
                return  _presnost;
            }
            set {
                _presnost = value;
                this.Invalidate(true);
            }
        }
        /// <summary>
        /// Setting the check box raises CheckedChanged when the state changes, and that handler
        /// switches the axis scale.
        /// </summary>
        public bool Logaritmic {
            get {
                return logaritmic;
            }
            set {
                logaritmic = value;
                chkLog10.Checked = value;
                this.Invalidate(true);
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Highest power first, four decimals each, with a " +" before non-negative d1 and d0:
        /// d2=0.5, d1=-2, d0=3 gives "f(x)= 0.5000 x^2 -2.0000 x  +3.0000".
        /// </summary>
        private string FormatMatrix(GeneralMatrix matrix) {
            double d0 = matrix.Array[0][0];
            double d1 = matrix.Array[1][0];
            double d2 = matrix.Array[2][0];

            return "f(x)= " + ((d2 < 0) ? "" : "") + d2.ToString("0.0000") +
                " x^2 " + ((d1 < 0) ? "" : " +") + d1.ToString("0.0000") +
                " x " + ((d0 < 0) ? "" : " +") + d0.ToString("0.0000");
        }
        public void ChangeLanguage() {
            chkLog10.Text = ResourcesMan.GetResource("ucKrivka.chkLog10");
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Обработчик изменения языка интерфейса
        /// </summary>
        private void ResourcesMan_NewTranslationEvent(string NewLang) {
            ChangeLanguage();
        }
        #endregion

        /// <summary>
        /// If setting the axis throws, the catch swallows it and logaritmic keeps its previous
        /// value.
        /// </summary>
        private void chkLog10_CheckedChanged(object sender, EventArgs e) {
            try {
                chart1.ChartAreas[0].AxisX.IsLogarithmic = chkLog10.Checked;
                logaritmic = chkLog10.Checked;
                this.Invalidate(true);
            }
            catch (Exception) { }
        }

        private void chart1_Paint(object sender, PaintEventArgs e) {
            // Without points or coefficients nothing is drawn and the series keep whatever they
            // held; past this check SourcePoints is non-empty, so Max below does not throw.
            if (SourcePoints.Count == 0 || koeficientMatrix == null) return;

            if (koeficientMatrix != null) {
                e.Graphics.DrawString(FormatMatrix(koeficientMatrix),
                        this.Font, Brushes.Black, new PointF(0, 0));
                e.Graphics.DrawString("R^2= " + r2.ToString("0.0000"),
                        this.Font, Brushes.Black, new PointF(0, this.Font.Height));
            }
            
            // Clearing first keeps repeated paints from piling up duplicate points.
            chart1.Series["B"].Points.Clear();
            chart1.Series["K"].Points.Clear();
            chart1.Series["C"].Points.Clear();
            double d0 = koeficientMatrix.Array[0][0];
            double d1 = koeficientMatrix.Array[1][0];
            double d2 = koeficientMatrix.Array[2][0];

            //x max 
            int xMax = (int)SourcePoints.Max(point => point.X);

            //готовим линию функции
            for (int i = 0; i < xMax+1; i++) {
                // Evaluated in double from the left, so i * i is never formed as an int.
                var y = d2 * i * i + d1 * i + d0;
                chart1.Series["K"].Points.AddXY(i, y);
            }

            //готовим исходные точки
            foreach (var pointf in SourcePoints) {
                chart1.Series["B"].Points.AddXY(pointf.X, pointf.Y);
            }

            //готовим точку курсора
            if (pMouse != Point.Empty) {
                try {
                    if (logaritmic) {
                        try {
                            // The logarithmic axis converts the click back to an axis value.
                            var x = chart1.ChartAreas[0].AxisX.PixelPositionToValue(pMouse.X);
                            var y = chart1.ChartAreas[0].AxisY.PixelPositionToValue(pMouse.Y);
                            // The point is added only for a positive, non-NaN x, the only values a
                            // logarithmic axis can show.
                            if (!double.IsNaN(x) && x > 0) {
                                chart1.Series["C"].Points.AddXY(x, y);
                            }
                        }
                        catch (Exception) {                            
                        }          

                    }
                    else {
                        // On a linear axis the converted values are added as they are.
                        var x = chart1.ChartAreas[0].AxisX.PixelPositionToValue(pMouse.X);
                        var y = chart1.ChartAreas[0].AxisY.PixelPositionToValue(pMouse.Y);
                        chart1.Series["C"].Points.AddXY(x, y);
                    }
                }
                catch { }
            }

        }

        /// <summary>
        /// Stores the click in chart coordinates; the conversion waits for the next paint.
        /// </summary>
        private void chart1_MouseClick(object sender, MouseEventArgs e) {
            pMouse = e.Location;
            this.Invalidate(true);
        }

    }

}
