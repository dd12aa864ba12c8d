/*
 * Drives the program's windows and user controls without a user. It starts the program through its
 * private Main, paints the two curve controls into bitmaps, and presses buttons in the constants
 * editor, then checks pixels, chart series and database rows. Private fields and handlers are
 * reached by reflection through TestSupport. Windows Forms timers tick only while this thread
 * pumps messages, so the first test starts its timer before invoking Main.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using Borelii.Kalibrace;
using Borelii.Krivky;
using DotNetMatrix;
using Xunit;

namespace Borelii.Tests
{
    public class ControlTests
    {
        [Fact]
        public void StartOpensTheGivenCalibrationOrANewOneDatedToday()
        {
            TestSupport.FreshDatabase();
            MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            List<int> opened = new List<int>();
            Func<string> message = null;
            Timer timer = new Timer { Interval = 50 };
            // Each tick handles every open calibration window. Once message is set it stays set,
            // so the second run raises no new exception and message() still returns the first
            // box's text.
            timer.Tick += (s, e) =>
            {
                foreach (Calibrations3 window in Application.OpenForms.OfType<Calibrations3>().ToArray())
                {
                    // An exception in an event handler (a report that cannot be opened) is shown,
                    // and the window stays open.
                    if (message == null)
                    {
                        message = TestSupport.AnswerMessage(DialogResult.OK);
                        Application.OnThreadException(new InvalidOperationException("Access denied"));
                    }
                    // The window stays open until the helper's own timer has answered the message
                    // box; returning here retries 50 ms later.
                    if (message() == null)
                        return;
                    opened.Add(window.CalibrationID);
                    window.Close();
                }
            };
            timer.Start();
            // With no argument Main must open a newly created calibration, which gets ID 1 in the
            // emptied database; with "1" it must open that same record, hence {1, 1}.
            main.Invoke(null, new object[] { new string[0] });
            main.Invoke(null, new object[] { new[] { "1" } });
            timer.Dispose();

            Assert.Equal(new[] { 1, 1 }, opened);
            Assert.Contains("Access denied", message());
            dataDataSet data = new dataDataSet();
            new KalibraceTableAdapter().FillByKalibrace(data.Kalibrace, 1);
            Assert.Equal(DateTime.Today, data.Kalibrace[0].Datum);
        }

        /// <summary>
        /// Row 0 is the constant, row 1 the x term and row 2 the x² term. For example, (0.05, 0.03,
        /// -0.0001) at x = 10 gives the 0.34 asserted in the chart test.
        /// </summary>
        private static GeneralMatrix Curve(double x0, double x1, double x2)
        {
            GeneralMatrix curve = new GeneralMatrix(3, 1);
            curve.Array[0][0] = x0;
            curve.Array[1][0] = x1;
            curve.Array[2][0] = x2;
            return curve;
        }

        private static int Count(Bitmap bitmap, Func<Color, bool> match)
        {
            int count = 0;
            for (int x = 0; x < bitmap.Width; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (match(bitmap.GetPixel(x, y)))
                        count++;
            return count;
        }

        /// <summary>
        /// Both colour tests need one strong channel and two weak ones, so white, black and grey
        /// pixels never match.
        /// </summary>
        private static bool Blue(Color c) { return c.B > 200 && c.R < 90 && c.G < 90; }

        private static bool Red(Color c) { return c.R > 200 && c.G < 90 && c.B < 90; }

        /// <summary>
        /// Paints the curve panel of a ucKrivka through its own Paint handler into a bitmap.
        /// </summary>
        private static Bitmap Paint(ucKrivka curve)
        {
            Panel panel = TestSupport.Field<Panel>(curve, "panel1");
            Bitmap bitmap = new Bitmap(panel.Width, panel.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                // A white background means only what the handler draws can match Blue or Red.
                g.Clear(Color.White);
                TestSupport.Call(curve, "panel1_Paint", panel, new PaintEventArgs(g, panel.ClientRectangle));
            }
            return bitmap;
        }

        [Fact]
        public void CurveIsDrawnInBothScalesWithAClickReadOut()
        {
            ucKrivka curve = new ucKrivka { Size = new Size(500, 400) };
            curve.KoeficientMatrix = Curve(0.05, 0.03, -0.0001);
            curve.SourcePoints = new List<PointF> { new PointF(15.8f, 0.5f), new PointF(60f, 1.5f) };
            // The control starts in logarithmic scale. In both scales the blue curve must cover
            // more than 200 pixels, and before any click nothing red appears.
            Assert.True(curve.Logaritmic);
            Assert.True(Count(Paint(curve), Blue) > 200);

            TestSupport.Field<CheckBox>(curve, "chkLog10").Checked = false;
            Assert.False(curve.Logaritmic);
            Bitmap linear = Paint(curve);
            Assert.True(Count(linear, Blue) > 200);
            Assert.Equal(0, Count(linear, Red));

            // A left click at (150, 100) must add a red read-out of more than 20 pixels; the
            // sender is passed as null.
            TestSupport.Call(curve, "panel1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 150, 100, 0));
            Assert.True(Count(Paint(curve), Red) > 20);
            // Painting must leave StringFormat.GenericTypographic with Near alignment in both
            // directions.
            Assert.Equal(StringAlignment.Near, StringFormat.GenericTypographic.Alignment);
            Assert.Equal(StringAlignment.Near, StringFormat.GenericTypographic.LineAlignment);
        }

        [Fact]
        public void CurveBelowZeroCannotBeDisplayed()
        {
            ucKrivka curve = new ucKrivka { Size = new Size(500, 400) };
            // A constant term of -1 starts the curve at -1 for x = 0. Then no blue curve is drawn,
            // and red output of more than 20 pixels appears instead.
            curve.KoeficientMatrix = Curve(-1, 0.03, -0.0001);
            Bitmap bitmap = Paint(curve);
            Assert.Equal(0, Count(bitmap, Blue));
            Assert.True(Count(bitmap, Red) > 20);
        }

        [Fact]
        public void ChartCurveShowsCurvePointsAndCursor()
        {
            ucKrivka2 curve = new ucKrivka2 { Size = new Size(500, 400) };
            Chart chart = TestSupport.Field<Chart>(curve, "chart1");
            curve.SourcePoints = new List<PointF> { new PointF(2f, 0.11f), new PointF(12.7f, 0.43f) };
            curve.KoeficientMatrix = Curve(0.05, 0.03, -0.0001);
            // Checking the box must make the X axis logarithmic. It is unchecked again so the
            // first checks run on a linear axis.
            TestSupport.Field<CheckBox>(curve, "chkLog10").Checked = true;
            Assert.True(chart.ChartAreas[0].AxisX.IsLogarithmic);
            TestSupport.Field<CheckBox>(curve, "chkLog10").Checked = false;

            Bitmap bitmap = new Bitmap(chart.Width, chart.Height);
            Action paint = () =>
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    TestSupport.Call(chart, "OnPaint", new PaintEventArgs(g, chart.ClientRectangle));
            };
            paint();
            // Series K holds 13 sampled curve points, B holds the two source points, and C holds
            // the single cursor point set by a click.
            Assert.Equal(13, chart.Series["K"].Points.Count);
            Assert.Equal(0.05 + 0.3 - 0.01, chart.Series["K"].Points[10].YValues[0], 9);
            Assert.Equal(2, chart.Series["B"].Points.Count);
            Assert.True(Count(bitmap, Blue) > 50);

            TestSupport.Call(curve, "chart1_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 250, 200, 0));
            paint();
            Assert.Equal(chart.ChartAreas[0].AxisX.PixelPositionToValue(250), chart.Series["C"].Points.Single().XValue, 6);

            // On the logarithmic axis the click is read back through the axis as well.
            TestSupport.Field<CheckBox>(curve, "chkLog10").Checked = true;
            // After the switch, the expected X comes from the logarithmic axis at the same pixel
            // 250. The cursor must therefore follow the clicked pixel through the scale change
            // rather than keep its linear value.
            paint();
            paint();
            Assert.Equal(chart.ChartAreas[0].AxisX.PixelPositionToValue(250), chart.Series["C"].Points.Single().XValue, 6);
        }

        [Fact]
        public void ConstantsEditorSavesAddedChangedAndDeletedRows()
        {
            TestSupport.FreshDatabase();
            using (EditKonstanty_List editor = new EditKonstanty_List(TypTable.IgM))
            {
                editor.Show();
                DataGridView grid = (DataGridView)editor.Controls["dataGridView1"];
                // Each pass adds a row and types seven values into consecutive cells from the
                // current one. Both rows get the ranges 0.3–0.8 and 1.0–2.0, so either would match
                // the final query.
                foreach (double[] values in new[] { new[] { -0.0001, 0.03, 0.05, 0.3, 0.8, 1.0, 2.0 }, new[] { 1d, 1d, 1d, 0.3, 0.8, 1.0, 2.0 } })
                {
                    ((Button)editor.Controls["buttonAdd"]).PerformClick();
                    for (int i = 0; i < values.Length; i++)
                        grid.CurrentRow.Cells[grid.CurrentCell.ColumnIndex + i].Value = values[i];
                }
                Assert.True(grid.Columns["ID"].ReadOnly);
                ((Button)editor.Controls["buttonSave"]).PerformClick();
                // After the first save, row 0's KoefC becomes 0.06 and row 1 is deleted; both
                // changes go out in the second save.
                grid.Rows[0].Cells["KoefC"].Value = 0.06;
                grid.CurrentCell = grid.Rows[1].Cells["KoefA"];
                ((Button)editor.Controls["buttonDelete"]).PerformClick();
                ((Button)editor.Controls["buttonSave"]).PerformClick();
            }

            dataDataSet.KrivkyIgMKonstantyDataTable found = new dataDataSet.KrivkyIgMKonstantyDataTable();
            // Exactly one match for readings 0.5 and 1.5 shows the deletion was stored, and KoefC
            // 0.06 shows the edit was stored.
            Assert.Equal(1, new KrivkyIgMKonstantyTableAdapter().FillByPodminky(found, 0.5, 0.5, 1.5, 1.5));
            Assert.Equal(0.06, found[0].KoefC);
        }
    }
}
