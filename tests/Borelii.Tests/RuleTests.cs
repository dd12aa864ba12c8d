/*
 * Checks the result rules and the CSV export under an en-US culture with translations loaded for
 * the configured language. It covers Q-Alb banding, the x position read from a quadratic curve,
 * and the exported lines for two patients under changed separator, quote and header settings. The
 * export settings changed here are restored afterwards.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using Alvovik.Resources;
using Borelii.CSV;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using Borelii.Kalibrace;
using DotNetMatrix;
using Xunit;

namespace Borelii.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// en-US fixes the decimal point and the MM/dd/yyyy dates in the expected CSV text; the
        /// loaded translation supplies the English labels.
        /// </summary>
        public RuleTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            ResourcesMan.LoadTranslation(Settings.ApplicationLanguage);
        }

        /// <summary>
        /// Each band starts at its lower value: 4.99 is Normal but 5.0 is already Light. NaN is
        /// Unknown, and only 15 turns red.
        /// </summary>
        [Theory]
        [InlineData(double.NaN, "Unknown", "Black")]
        [InlineData(4.99, "Normal", "Black")]
        [InlineData(5.0, "Light disturbance", "Black")]
        [InlineData(10.0, "Moderate disturbance", "Black")]
        [InlineData(15.0, "Heavy disturbance", "Red")]
        public void QalbBands(double qalb, string text, string color)
        {
            using (Calibrations3 form = new Calibrations3())
            {
                string shown;
                Color c;
                form.QAlb_Format(qalb, out shown, out c);
                Assert.Equal(text, shown);
                Assert.Equal(color, c.Name);
            }
        }

        [Fact]
        public void CurvePositionTakesTheSmallerRootAndZeroWithoutOne()
        {
            using (Calibrations3 form = new Calibrations3())
            {
                GeneralMatrix concave = new GeneralMatrix(3, 1);
                concave.Array[0][0] = 0.1;
                concave.Array[1][0] = 0.05;
                concave.Array[2][0] = -0.001;
                // For 0.1 + 0.05x - 0.001x² = 0.6, the equation x² - 50x + 500 = 0 has roots 13.82
                // and 36.18, and the smaller one is taken; Y keeps the requested value.
                PointF point = (PointF)TestSupport.Call(form, "CalcXPozici", concave, 0.6);
                Assert.Equal(13.82, point.X, 2);
                Assert.Equal(0.6f, point.Y);

                // At 1.0, x² - 50x + 900 = 0 has no real root, so X is 0.
                point = (PointF)TestSupport.Call(form, "CalcXPozici", concave, 1.0);
                Assert.Equal(0f, point.X);
                Assert.Equal(1.0f, point.Y);

                // With a zero x² term X is also 0, even though the linear part alone would give
                // 10.
                concave.Array[2][0] = 0;
                Assert.Equal(0f, ((PointF)TestSupport.Call(form, "CalcXPozici", concave, 0.6)).X);
            }
        }

        [Fact]
        public void CsvRowsFollowSeparatorQuotesAndHeaderSettings()
        {
            TestSupport.FreshDatabase();
            dataDataSet data = new dataDataSet();
            dataDataSet.KalibraceRow calibration = data.Kalibrace.AddKalibraceRow(DateTime.Today, 0);
            new KalibraceTableAdapter().Update(calibration);
            foreach (string name in new[] { "Novak", "Adamova" })
            {
                dataDataSet.PacientRow patient = data.Pacient.AddPacientRow("RC " + name, "", name, DateTime.Today);
                new PacientTableAdapter().Update(patient);
                data.Pacient_PacientHodnoty.AddPacient_PacientHodnotyRow(patient.ID_Pacient, calibration, new DateTime(2026, 3, 7), "", 0d, true,
                    "mg/l", "L1", 300, 30, 1.0, 3, 1.0, "g/l", "S1", 40, 10, 0.8, 1, 0.8, false, false, "", "RC " + name, "", name, DateTime.Today);
                data.HodnotyVysledek.AddHodnotyVysledekRow(patient, calibration, 35.98, 35.98, 27.53, 27.53, 7.5, 3, 3, 25.88, 25.88, 5.64, 1.79, 8.627, double.NaN, "");
            }
            new Pacient_PacientHodnotyTableAdapter().Update(data);

            // These are static settings, so the finally block restores the separator, the quote
            // and the header flag.
            Settings.ExportCSV_Separator = ",";
            Settings.ExportCSV_Uvozovky = "'";
            try
            {
                string[] lines = Write(data, calibration.ID_Kalibrace);
                // The output is a header plus two patients, with Adamova first although inserted
                // second. Text is quoted, numbers are not, empty text leaves nothing between
                // separators, and dates follow en-US.
                Assert.Equal(3, lines.Length);
                Assert.StartsWith("'Patient','Name','Native No.',", lines[0]);
                Assert.Equal("'Adamova',,'RC Adamova',,'L1','S1',03/07/2026,300.00,30.00,3.00,40.00,10.00,1.00,1.000,1.000,0.800,0.800,"
                    + "35.98,35.98,27.53,27.53,7.50,'8.63','POSITIVE',,'Not determined (negative value)'", lines[1]);
                Assert.StartsWith("'Novak',", lines[2]);

                Settings.ExportCSV_Hlavicku = false;
                Assert.StartsWith("'Adamova',", Write(data, calibration.ID_Kalibrace)[0]);

                // A write error (a full target) reaches the caller instead of a cut-off file.
                StreamWriter full = new StreamWriter(new MemoryStream(new byte[100])) { AutoFlush = true };
                // The 100-byte MemoryStream cannot grow and AutoFlush pushes each write into it,
                // so the export must fail and let the exception reach the caller.
                Assert.ThrowsAny<Exception>(() => TestSupport.Call(typeof(Export), "WriteToFile", full, data, calibration.ID_Kalibrace));
            }
            finally
            {
                Settings.ExportCSV_Separator = ";";
                Settings.ExportCSV_Uvozovky = "\"";
                Settings.ExportCSV_Hlavicku = true;
            }
        }

        private static string[] Write(dataDataSet data, int id)
        {
            MemoryStream stream = new MemoryStream();
            using (StreamWriter writer = new StreamWriter(stream))
                TestSupport.Call(typeof(Export), "WriteToFile", writer, data, id);
            // Disposing the writer flushes it before the bytes are read. A leading byte-order mark
            // is dropped and empty lines are removed.
            return System.Text.Encoding.UTF8.GetString(stream.ToArray()).TrimStart('\uFEFF').Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
