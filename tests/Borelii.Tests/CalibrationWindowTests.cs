/*
 * Drives the Calibrations3 window through its controls against a fresh database, holding a
 * calibration row and one row of IgG and one of IgM kit constants. Controls are reached by field
 * name through TestSupport. Message boxes and child dialogs are answered by handlers registered
 * before the click that opens them. Most tests first solve the IgG and IgM curves, then add
 * patients and select them before typing values. Results are read back both from the window's
 * boxes and by Reload, which fills a new dataset from the database for this calibration. The en-US
 * culture fixes the decimal point and the date form the assertions expect.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using Borelii.Kalibrace;
using Borelii.Krivky;
using DotNetMatrix;
using Xunit;

namespace Borelii.Tests
{
    /// <summary>
    /// The calibration window, used as a user uses it: a calibration on a fresh database,
    /// the window shown, boxes typed into and buttons clicked. The kit constants describe the
    /// concave curve y = -0.0001 x^2 + 0.03 x + 0.05 for cut-off 0.2-0.8 and PK 1-2.
    /// </summary>
    public class CalibrationWindowTests : IDisposable
    {
        /// <summary>
        /// The window under test. Open replaces it, and Dispose closes it unless a test has already
        /// closed it.
        /// </summary>
        private Calibrations3 form;

        public CalibrationWindowTests()
        {
            // Set before the window is built, so parsing and formatting use '.' as the decimal
            // mark, as in "0.9" and "7.50".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            TestSupport.FreshDatabase();
            dataDataSet data = new dataDataSet();
            dataDataSet.KalibraceRow row = data.Kalibrace.AddKalibraceRow(new DateTime(2026, 3, 1), 10);
            new KalibraceTableAdapter().Update(row);
            // Column order after the null key: the x², x and constant coefficients, then the
            // cut-off minimum and maximum, then the PK minimum and maximum. The IgM row differs
            // only in its cut-off minimum of 0.3.
            data.KrivkyIgGKonstanty.Rows.Add(null, -0.0001, 0.03, 0.05, 0.2, 0.8, 1.0, 2.0);
            new KrivkyIgGKonstantyTableAdapter().Update(data.KrivkyIgGKonstanty);
            data.KrivkyIgMKonstanty.Rows.Add(null, -0.0001, 0.03, 0.05, 0.3, 0.8, 1.0, 2.0);
            new KrivkyIgMKonstantyTableAdapter().Update(data.KrivkyIgMKonstanty);
            // The calibration row is saved first, so its generated ID exists when the window opens
            // on it.
            Open(row.ID_Kalibrace);
        }

        public void Dispose()
        {
            // The delete test closes the window itself, and closing a disposed form would throw.
            if (!form.IsDisposed)
                form.Close();
        }

        private void Open(int id)
        {
            form = new Calibrations3 { CalibrationID = id };
            form.Show();
            // Processes the messages queued by showing the window before any test touches its
            // controls.
            Application.DoEvents();
        }

        private T F<T>(string name)
        {
            return TestSupport.Field<T>(form, name);
        }

        private void Type(string box, string text)
        {
            F<TextBox>(box).Text = text;
        }

        /// <summary>
        /// Brings the button's tab pages forward, as a user must before clicking it.
        /// </summary>
        private void Click(string button)
        {
            object control = TestSupport.Field<object>(form, button);
            ToolStripButton item = control as ToolStripButton;
            // A ToolStripButton is not a Control, so the walk starts from the ToolStrip that owns
            // it. Each TabPage found on the way up is selected in its TabControl, so nested tabs
            // are all brought forward.
            for (Control c = item != null ? item.Owner : (Control)control; c != null; c = c.Parent)
                if (c is TabPage)
                    ((TabControl)c.Parent).SelectedTab = (TabPage)c;
            // Button.PerformClick does nothing while the button cannot be selected, which is the
            // case when its tab page is hidden. This is why the tabs are selected first.
            if (item != null)
                item.PerformClick();
            else
                ((Button)control).PerformClick();
        }

        /// <summary>
        /// Adds a patient through the Patients dialog: a listed one is picked, a new one is typed
        /// in and added first.
        /// </summary>
        private void AddPatient(string rc, string jmeno, string prijmeni)
        {
            // The handler is registered before the click, because tbtnAdd opens the Patients
            // dialog modally, and the code after the click runs only once the dialog has closed.
            TestSupport.Answer("Patients", dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls["dataGridView1"];
                // Finds the listed patient by the RC of the row's bound DataRowView. The grid's
                // own selection is then cleared, so OK returns only that patient.
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(g => rc.Equals(((DataRowView)g.DataBoundItem)["RC"]));
                if (row == null)
                {
                    // A patient not found is typed in and added first, and then confirmed with OK
                    // like a listed one.
                    dialog.Controls["textBoxRC"].Text = rc;
                    dialog.Controls["textBoxJmeno"].Text = jmeno;
                    dialog.Controls["textBoxPrijmeni"].Text = prijmeni;
                    ((Button)dialog.Controls["buttonAdd"]).PerformClick();
                }
                else
                {
                    grid.ClearSelection();
                    row.Selected = true;
                }
                ((Button)dialog.Controls["buttonOK"]).PerformClick();
            });
            Click("tbtnAdd");
        }

        private void Select(int index)
        {
            DataGridView grid = F<DataGridView>("dg_Pacienti");
            // Clearing first leaves exactly one row selected, the one at index.
            grid.ClearSelection();
            grid.Rows[index].Selected = true;
        }

        private void SolveCurves()
        {
            // A cut-off of 0.5 and a PK of 1.5 lie inside the cut-off and PK ranges of both kit
            // rows, so both solves succeed.
            Type("tb_CUTOFFIgG", "0.5");
            Type("tb_PKIgG", "1.5");
            Click("btnSolveIgG");
            Type("tb_CUTOFFIgM", "0.5");
            Type("tb_PKIgM", "1.5");
            Click("btnSolveIgM");
        }

        /// <summary>
        /// A patient with CSF albumin 300, IgG 30, IgM 3 and serum albumin 40, IgG 10, IgM 1; A450
        /// 1.0 in CSF and 0.8 in serum for both classes.
        /// </summary>
        private void EnterValues(string qalb)
        {
            // The Qalb expected by the user goes into tInfoPanel. The window computes its own Qalb
            // from the albumins, 300 / 40 = 7.5, and marks txtResultQalb when the two disagree.
            Type("tInfoPanel", qalb);
            Type("tLikvorAlbumin", "300");
            Type("tLikvorIgG", "30");
            Type("tLikvorIgGA450", "1.0");
            Type("tLikvorIgM", "3");
            Type("tLikvorIgMA450", "1.0");
            Type("tSerumAlbumin", "40");
            Type("tSerumIgG", "10");
            Type("tSerumIgGA450", "0.8");
            Type("tSerumIgM", "1");
            Type("tSerumIgMA450", "0.8");
        }

        /// <summary>
        /// Solves both curves and assigns a patient with the values of EnterValues, selected.
        /// </summary>
        private void AddSolvablePatient(string rc, string qalb)
        {
            SolveCurves();
            AddPatient(rc, "Jan", "Novak");
            Select(0);
            EnterValues(qalb);
        }

        private dataDataSet Reload()
        {
            dataDataSet data = new dataDataSet();
            // Every table is filled for this calibration only, straight from the database. This
            // shows what the window saved, not what its own dataset holds.
            new KalibraceTableAdapter().FillByKalibrace(data.Kalibrace, form.CalibrationID);
            new Pacient_PacientHodnotyTableAdapter().FillByKalibrace(data.Pacient_PacientHodnoty, form.CalibrationID);
            new HodnotyVysledekTableAdapter().FillByKalibrace(data.HodnotyVysledek, form.CalibrationID);
            new KrivkyIgGTableAdapter().FillByKalibrace(data.KrivkyIgG, form.CalibrationID);
            new KrivkyIgGHodnotyTableAdapter().FillByKalibrace(data.KrivkyIgGHodnoty, form.CalibrationID);
            return data;
        }

        [Fact]
        public void HeaderSaveWritesDateAndDeviation()
        {
            F<DateTimePicker>("dateTimePicker1").Value = new DateTime(2026, 4, 2);
            F<NumericUpDown>("numericUpDown1").Value = 15;
            // The date is compared by its Date part below, so any time part of the stored value
            // does not matter.
            Click("tbtnSave");
            dataDataSet.KalibraceRow row = Reload().Kalibrace[0];
            Assert.Equal(new DateTime(2026, 4, 2), row.Datum.Date);
            Assert.Equal(15, row.Odchylka);
        }

        [Fact]
        public void DeleteRemovesTheCalibrationWithAllItsRows()
        {
            AddPatient("1", "Jan", "Novak");
            SolveCurves();
            // The first answer is No: the window must stay open and keep its rows. Only the Yes
            // answer below deletes the calibration and closes the window.
            TestSupport.AnswerMessage(DialogResult.No);
            Click("tbtnDelete");
            Assert.False(form.IsDisposed);

            Func<string> question = TestSupport.AnswerMessage(DialogResult.Yes);
            Click("tbtnDelete");
            Assert.Contains("Really delete", question());
            Assert.True(form.IsDisposed);
            dataDataSet data = Reload();
            // The four counts are summed, so a single equality shows that the calibration, its
            // patients and its IgG curves are all gone.
            Assert.Equal(0, data.Kalibrace.Count + data.Pacient_PacientHodnoty.Count + data.KrivkyIgG.Count + data.KrivkyIgGHodnoty.Count);
        }

        [Fact]
        public void AddPatientAssignsItOnceOnly()
        {
            AddPatient("800101/1234", "Jan", "Novak");
            DataGridView grid = F<DataGridView>("dg_Pacienti");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("Novak", grid.Rows[0].Cells["prijmeniDataGridViewTextBoxColumn"].Value);

            // The second add of the same RC must only show a message, which this OK answers, and
            // must not add a second row.
            Func<string> message = TestSupport.AnswerMessage(DialogResult.OK);
            AddPatient("800101/1234", "Jan", "Novak");
            Assert.Contains("already assigned", message());
            Assert.Equal(1, grid.Rows.Count);

            dataDataSet.Pacient_PacientHodnotyRow row = Reload().Pacient_PacientHodnoty[0];
            Assert.Equal("800101/1234", row.RC);
            // A newly assigned patient has no entered values, so they are stored as NaN.
            Assert.True(double.IsNaN(row.Likvor_IgG));
        }

        [Fact]
        public void RemovePatientAsksFirst()
        {
            AddPatient("1", "Jan", "Novak");
            Select(0);
            TestSupport.AnswerMessage(DialogResult.No);
            Click("toolStripButton3");
            Assert.Equal(1, Reload().Pacient_PacientHodnoty.Count);

            Func<string> question = TestSupport.AnswerMessage(DialogResult.Yes);
            Click("toolStripButton3");
            Assert.Contains("'Novak Jan'?", question());
            Assert.Equal(0, F<DataGridView>("dg_Pacienti").Rows.Count);
            Assert.Equal(0, Reload().Pacient_PacientHodnoty.Count);
        }

        [Fact]
        public void EnteredValuesAreSavedAndBadNumbersShown()
        {
            AddPatient("1", "Jan", "Novak");
            Select(0);
            EnterValues("7.5");
            // "abc" does not parse, so its box turns MistyRose and the value is saved as NaN. ".9"
            // is rewritten as "0.9".
            Type("tSerumIgM", "abc");
            Type("tLikvorIgMA450", ".9");
            Type("txtOddeleni", "NEU");
            Assert.Equal(Color.MistyRose, F<TextBox>("tSerumIgM").BackColor);
            Assert.Equal(SystemColors.Window, F<TextBox>("tSerumIgG").BackColor);
            Assert.Equal("0.9", F<TextBox>("tLikvorIgMA450").Text);
            Click("buttonSaveDataToPacient");

            dataDataSet.Pacient_PacientHodnotyRow row = Reload().Pacient_PacientHodnoty[0];
            Assert.Equal(30d, row.Likvor_IgG);
            Assert.Equal(0.9, row.Likvor_IgM_A450);
            Assert.True(double.IsNaN(row.Serum_IgM));
            Assert.Equal("NEU", row.Oddeleni);
        }

        [Fact]
        public void SolveShowsResultsWithVerdictBandAndQalbMismatch()
        {
            // A Qalb of 9 is typed against the computed 7.5 so the mismatch error appears. Typing
            // 7.55 below clears it, so a small difference is accepted.
            AddSolvablePatient("1", "9");
            Click("btnSolve");

            // Both values come from the kit curve with cut-off 0.5. The CSF reading 1.0 solves
            // -0.0001x² + 0.03x + 0.05 = 1.0 at x = (0.03 − √0.00052) / 0.0002 ≈ 35.98. The serum
            // reading 0.8 solves the same curve at (0.03 − √0.0006) / 0.0002 ≈ 27.53.
            Assert.Equal("35.98", F<TextBox>("textBox1").Text);
            Assert.Equal("27.53", F<TextBox>("textBox3").Text);
            Assert.Equal("7.50", F<TextBox>("txtResultQalb").Text);
            Assert.Equal("8.63", F<TextBox>("textBox11").Text);
            Assert.Equal("POSITIVE", F<Label>("lblAI_IgG_Result").Text);
            Assert.Equal(Color.Red, F<Label>("lblAI_IgG_Result").ForeColor);
            Assert.Equal("Light disturbance", F<Label>("lblQalbValue").Text);
            ErrorProvider errors = F<ErrorProvider>("errorProvider1");
            Assert.NotEqual("", errors.GetError(F<TextBox>("txtResultQalb")));
            Assert.Equal(F<TabPage>("tabPagePatientResult"), F<TabControl>("tabControlPatientValues").SelectedTab);
            Assert.True(Reload().Pacient_PacientHodnoty[0].Vyreseno);

            Type("tInfoPanel", "7.55");
            Click("btnSolve");
            Assert.Equal("", errors.GetError(F<TextBox>("txtResultQalb")));
        }

        [Fact]
        public void SolveCapsAtTheCurveTopMultipliesDilutedSamplesAndGatesTheIndex()
        {
            AddSolvablePatient("1", "7.5");
            // 2.5 is above the curve's top of 2.3, reached at x = 150. The IgM CSF value 0.3 is
            // set so that the IgM index is not determined.
            Type("tLikvorIgGA450", "2.5");
            Type("tLikvorIgM", "0.3");
            F<CheckBox>("chkIgGNextDilution").Checked = true;
            Click("btnSolve");

            Assert.Equal("1000.00", F<TextBox>("textBox1").Text);
            // 275.26 is ten times the 27.53 that the same serum reading of 0.8 gives when the
            // dilution box is not checked.
            Assert.Equal("275.26", F<TextBox>("textBox3").Text);
            Assert.Equal("3.00", F<TextBox>("textBox5").Text);
            Assert.Equal("71.94", F<TextBox>("textBox7").Text);
            Assert.Equal("5.64", F<TextBox>("textBox9").Text);
            Assert.Equal("23.98", F<TextBox>("textBox11").Text);
            Assert.Equal("35.98", F<TextBox>("textBox2").Text);
            Assert.Equal("1.79", F<TextBox>("textBox10").Text);
            // The IgM index box stays empty once its verdict is "not determined".
            Assert.Equal("", F<TextBox>("textBox12").Text);
            Assert.Equal("Not determined (negative value)", F<Label>("lblAI_IgM_Result").Text);
        }

        [Fact]
        public void SolveAllSolvesEveryPatient()
        {
            SolveCurves();
            AddPatient("1", "Jan", "Novak");
            AddPatient("2", "Eva", "Adamova");
            // Both patients are solved even though no values were typed for them, and each gets a
            // result row.
            Click("toolStripButton1");
            dataDataSet data = Reload();
            Assert.Equal(2, data.HodnotyVysledek.Count);
            Assert.All(data.Pacient_PacientHodnoty.Cast<dataDataSet.Pacient_PacientHodnotyRow>(), r => Assert.True(r.Vyreseno));
        }

        private static string ReadReport(string name, Action click)
        {
            // The report is written to the user's Personal folder. It is deleted first, so a
            // report left over from an earlier run cannot pass the test.
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), name);
            File.Delete(path);
            try
            {
                click();
            }
            catch (Exception)
            {
                // Mono cannot hand an .htm file to a browser here; the report is written before.
            }
            string report = File.ReadAllText(path);
            // A '$' left anywhere in the report counts as a field that was not filled in.
            Assert.DoesNotContain("$", report);
            return report;
        }

        [Fact]
        public void PatientReportIsFilledIn()
        {
            AddSolvablePatient("800101/1234", "7.5");
            // A cut-off of 0.75 is above 0.70, so the cut-off warning is produced and should
            // appear in the report.
            Type("tb_CUTOFFIgG", "0.75");
            Click("btnSolveIgG");
            Click("btnSolve");
            F<TextBox>("textBoxPatientValues").Text = "control sample";
            Click("buttonSavePatientNotice");

            string report = ReadReport("reportPatient.htm", () => Click("toolStripButton2"));
            Assert.Contains("Novak Jan", report);
            Assert.Contains("800101/1234", report);
            Assert.Contains("<span style=\"color: Red\">POSITIVE</span>", report);
            Assert.Contains("The cut-off lies outside 0.30 - 0.70.", report);
            Assert.Contains("control sample", report);
        }

        [Fact]
        public void FullReportListsSolvedPatientsByName()
        {
            SolveCurves();
            AddPatient("1", "Jan", "Novak");
            AddPatient("2", "Eva", "Adamova");
            Click("toolStripButton1");

            string report = ReadReport("reportFull.htm", () => Click("toolStripButtonReport"));
            // The calibration date appears in the en-US month/day/year form.
            Assert.Contains("3/1/2026", report);
            // The patients were added Novak first, so Adamova coming first shows the report is
            // sorted by surname.
            Assert.True(report.IndexOf("Adamova") < report.IndexOf("Novak"));
            Assert.Contains(">Qalb</th>", report);
        }

        [Fact]
        public void ExportWritesTheCsvFileChosenInTheDialog()
        {
            AddSolvablePatient("1", "7.5");
            Click("btnSolve");

            // A new uniquely named folder, so the exported file and the remembered path both
            // belong to this run only.
            string folder = Path.Combine(Path.GetTempPath(), "borelii-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "lis.csv");
            TestSupport.Answer("DialogForm", dialog =>
            {
                // The dialog's combo box holds the default file name. It is replaced with the full
                // path before Save is clicked.
                dialog.Controls.OfType<ComboBox>().First(c => c.Text == "ReportToLIS.csv").Text = file;
                dialog.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            Click("toolStripButtonReportToLIS");

            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("\"Patient\";\"Name\";", lines[0]);
            Assert.StartsWith("\"Novak\";\"Jan\";\"1\";", lines[1]);
            // The folder of the saved file is remembered in Settings for the next export.
            Assert.Equal(folder, Settings.ExportCSV_LastPath);
        }

        [Fact]
        public void NoteIsSavedByButtonAndOnLeavingTheBox()
        {
            AddPatient("1", "Jan", "Novak");
            Select(0);
            TextBox note = F<TextBox>("textBoxPatientValues");
            note.Text = "first";
            Click("buttonSavePatientNotice");
            Assert.Equal("first", Reload().Pacient_PacientHodnoty[0].Poznamka);

            note.Text = "second";
            // No focus moves in a test, so the Leave handler is invoked directly.
            TestSupport.Call(note, "OnLeave", EventArgs.Empty);
            Assert.Equal("second", Reload().Pacient_PacientHodnoty[0].Poznamka);

            // A patient whose note is DB-null, taken into the selection as with Ctrl+clicks, shows
            // an empty note, not the previous patient's.
            AddPatient("2", "Eva", "Adamova");
            // Set in the window's own dataset, so the next selection reads a DB-null note without
            // a reload.
            F<dataDataSet>("dataDataSet1").Pacient_PacientHodnoty[1]["Poznamka"] = DBNull.Value;
            Select(0);
            DataGridView grid = F<DataGridView>("dg_Pacienti");
            // Row 1 is selected before row 0 is cleared, so the selection never becomes empty on
            // the way, as with Ctrl+clicks.
            grid.Rows[1].Selected = true;
            grid.Rows[0].Selected = false;
            Assert.Equal("", note.Text);
        }

        [Fact]
        public void SolveIgGPlacesCutOffAndPKOnTheKitCurve()
        {
            Func<string> missing = TestSupport.AnswerMessage(DialogResult.OK);
            // Each failing click is answered with OK. The message text is then read through the
            // function that AnswerMessage returned.
            Click("btnSolveIgG");
            Assert.Contains("Enter a valid cut-off value.", missing());

            Type("tb_CUTOFFIgG", "0.5");
            Type("tb_PKIgG", "x");
            Func<string> invalid = TestSupport.AnswerMessage(DialogResult.OK);
            Click("btnSolveIgG");
            Assert.Contains("Enter a valid positive control (PK) value.", invalid());

            // A PK of 2.5 is outside the 1–2 range of the only IgG kit row, so no row matches.
            Type("tb_PKIgG", "2.5");
            Func<string> noMatch = TestSupport.AnswerMessage(DialogResult.OK);
            Click("btnSolveIgG");
            Assert.Contains("no single row of kit constants", noMatch());

            Type("tb_PKIgG", "1.5");
            Click("btnSolveIgG");
            Assert.Equal("", F<Label>("label_IgG_Poznamka").Text);
            dataDataSet data = Reload();
            Assert.Equal(2, data.KrivkyIgG.Count);
            dataDataSet.KrivkyIgGRow cutOff = data.KrivkyIgG.First(r => r.Typ == "IgG_CutOff");
            Assert.Equal(0.5, cutOff.Y, 6);
            // 15.836 is the lower root of -0.0001x² + 0.03x + 0.05 = 0.5, since (0.03 − √0.00072)
            // / 0.0002 ≈ 15.836.
            Assert.Equal(15.836, cutOff.X, 3);
            Assert.Equal(-0.0001, data.KrivkyIgGHodnoty[0].X2, 9);
            Assert.Equal(0.03, F<ucKrivka>("ucKrivkaIgG").KoeficientMatrix.Array[1][0], 9);

            // 0.71 still solves, because it lies within the kit row's 0.2–0.8, but it is outside
            // the 0.30–0.70 warning range. The saved curve rows are replaced, so there are still
            // two.
            Type("tb_CUTOFFIgG", "0.71");
            Click("btnSolveIgG");
            Assert.Equal("The cut-off lies outside 0.30 - 0.70.", F<Label>("label_IgG_Poznamka").Text);
            Assert.Equal(2, Reload().KrivkyIgG.Count);
        }

        [Fact]
        public void SolveIgMUsesItsOwnRangeAndReloads()
        {
            Type("tb_CUTOFFIgM", "0.76");
            Type("tb_PKIgM", "1.5");
            Click("btnSolveIgM");
            // IgM warns outside 0.35–0.75, not the 0.30–0.70 used for IgG. So 0.76 warns, and 0.35
            // is accepted as the edge of the range.
            Assert.Equal("The cut-off lies outside 0.35 - 0.75.", F<Label>("label_IgM_Poznamka").Text);
            Type("tb_CUTOFFIgM", "0.35");
            Click("btnSolveIgM");
            Assert.Equal("", F<Label>("label_IgM_Poznamka").Text);

            // A calibration whose deviation is DB-null still loads both curves.
            dataDataSet.KalibraceRow calibration = Reload().Kalibrace[0];
            // The deviation is cleared in the database, and the window is then reopened on the
            // same calibration to check it loads.
            calibration["Odchylka"] = DBNull.Value;
            new KalibraceTableAdapter().Update(calibration);
            int id = form.CalibrationID;
            form.Close();
            Open(id);
            // The reloaded values are shown with three decimals.
            Assert.Equal("0.350", F<TextBox>("tb_CUTOFFIgM").Text);
            Assert.Equal("1.500", F<TextBox>("tb_PKIgM").Text);
            Assert.Equal(0.05, F<ucKrivka>("ucKrivkaIgM").KoeficientMatrix.Array[0][0], 9);
        }

        [Fact]
        public void ConstantsEditorStaysBehindThePassword()
        {
            TestSupport.Answer("FormHeslo", dialog =>
            {
                // "password" is expected to be refused: the message must say "Bad password." and
                // no constants editor may open.
                dialog.Controls["textBoxHeslo"].Text = "password";
                ((Button)dialog.Controls["buttonOK"]).PerformClick();
            });
            Func<string> refused = TestSupport.AnswerMessage(DialogResult.OK);
            Click("Edit_IgG");
            Assert.Contains("Bad password.", refused());
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is EditKonstanty_List);
        }

        [Fact]
        public void GridLayoutSurvivesClosingTheWindow()
        {
            DataGridView grid = F<DataGridView>("dg_Pacienti");
            grid.Columns["rCDataGridViewTextBoxColumn"].Width = 140;
            grid.Columns["prijmeniDataGridViewTextBoxColumn"].Visible = false;
            grid.Columns["dateCreateDataGridViewTextBoxColumn"].DisplayIndex = 0;
            string[] order = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray();
            // Moving the date column to the front must change the order, or the comparison after
            // reopening would prove nothing.
            Assert.NotEqual("rCDataGridViewTextBoxColumn", order[1]);
            int id = form.CalibrationID;
            form.Close();

            Open(id);
            grid = F<DataGridView>("dg_Pacienti");
            Assert.Equal(order, grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.Name).ToArray());
            Assert.Equal(140, grid.Columns["rCDataGridViewTextBoxColumn"].Width);
            Assert.False(grid.Columns["prijmeniDataGridViewTextBoxColumn"].Visible);
            form.Close();
            // Clears the layout saved under the form's type name, so other tests open the grid
            // with its default columns.
            Settings.SetValue(typeof(Calibrations3).ToString(), "");
            Settings.Update();
        }
    }
}
