/*
 * Lets the user edit one calibration and the patients assigned to it, and turns each patient's
 * absorbance readings into concentrations, quotients and antibody indices. Calibrations3_Load
 * fills the typed dataset with every table filtered by CalibrationID and stores the calibration
 * row in krow; most handlers do nothing or fail without krow. The IgG and IgM tabs take a cut-off
 * and a PK absorbance, look up one matching constants row, and store the quadratic coefficients
 * and the two points that SolveBorelii later reads. The patient tab edits the values in
 * Pacient_PacientHodnoty, solves them into HodnotyVysledek, and fills HTML templates for the
 * reports. Almost every edit is written straight to the database through the matching table
 * adapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using Borelii.Extensions;
using Borelii.Krivky;
using Borelii.Pacienti;
using DotNetMatrix;
using Alvovik.Logging;
using Alvovik.Resources;

namespace Borelii.Kalibrace
{
    /// <summary>
    /// The patient grid's selected row is the "current patient" for the show, save, solve, note and
    /// report handlers, and each of them reads it again from dg_Pacienti.SelectedRows[0].
    /// </summary>
    public class Calibrations3 : Form
    {
        /// <summary>
        /// Edit_IgG_Click and Edit_IgM_Click compare the string from FormHeslo.ZadaneHeslo against
        /// these two constants with plain string inequality; the IgG value gates only the IgG
        /// editor and the IgM value only the IgM editor.
        /// </summary>
        private const string HesloIgG_MD5 = "<IGG_PASSWORD_HASH>";
        private const string HesloIgM_MD5 = "<IGM_PASSWORD_HASH>";

        private GroupBox groupBox2;
        private TextBox tLikvorAlbumin;
        private Label label4;
        private TextBox tLikvorCislo;
        private Label label3;
        private GroupBox groupBox4;
        private CheckBox cInfoSolved;
        private TextBox tInfoPanel;
        private Label label15;
        private GroupBox groupBox3;
        private TextBox tSerumIgMA450;
        private Label label9;
        private TextBox tSerumIgM;
        private Label label10;
        private TextBox tSerumIgGA450;
        private Label label11;
        private TextBox tSerumIgG;
        private Label label12;
        private TextBox tSerumAlbumin;
        private Label label13;
        private TextBox tSerumCislo;
        private Label label14;
        private TextBox tLikvorIgMA450;
        private Label label8;
        private TextBox tLikvorIgM;
        private Label label6;
        private TextBox tLikvorIgGA450;
        private Label label7;
        private TextBox tLikvorIgG;
        private Label label5;
        private dataDataSet dataDataSet1;
        private KalibraceTableAdapter kalibraceTableAdapter;
        private HodnotyVysledekTableAdapter hodnotyVysledekTableAdapter;
        private PacientTableAdapter pacientTableAdapter;
        private Button buttonSaveDataToPacient;
        private Label label16;
        private Label label17;
        private NumericUpDown numericUpDown1;
        private DateTimePicker dateTimePicker1;
        private Label label18;
        private ToolStrip toolStrip1;
        private ToolStripButton tbtnSave;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tbtnDelete;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        private KrivkyIgGTableAdapter krivkyIgGTableAdapter;
        private KrivkyIgMTableAdapter krivkyIgMTableAdapter;
        private ucKrivka ucKrivkaIgM;
        private ucKrivka ucKrivkaIgG;
        private Button btnSolve;
        private KrivkyIgGHodnotyTableAdapter krivkyIgGHodnotyTableAdapter;
        private KrivkyIgMHodnotyTableAdapter krivkyIgMHodnotyTableAdapter;
        private Button btnSolveIgM;
        private Button btnSolveIgG;
        private TabControl tabControlPatientValues;
        private TabPage tabPagePatientSource;
        private TabPage tabPagePatientResult;
        private TextBox textBox12;
        private Label label32;
        private TextBox textBox11;
        private Label label31;
        private TextBox textBox10;
        private Label label30;
        private TextBox textBox9;
        private Label label29;
        private TextBox textBox8;
        private Label label28;
        private TextBox textBox7;
        private Label label27;
        private TextBox textBox6;
        private Label label26;
        private TextBox textBox5;
        private Label label25;
        private TextBox textBox4;
        private Label label24;
        private TextBox textBox3;
        private Label label23;
        private TextBox textBox2;
        private Label label22;
        private TextBox textBox1;
        private Label label21;
        private TextBox txtResultQalb;
        private Label label35;
        private ToolStripButton toolStripButtonReport;
        private GroupBox groupBox5;
        private GroupBox groupBox1;
        private Label lblAI_IgM_Result;
        private Label lblAI_IgG_Result;
        private Label label33;
        private Label lblQalbValue;
        private ErrorProvider errorProvider1;
        private GroupBox groupBox6;
        private DateTimePicker dateTimeOdber;
        private Label label34;
        private TextBox txtOddeleni;
        private Label label36;
        private ReportFullOrderedTableAdapter reportFullOrderedTableAdapter1;
        private Panel panel1;
        private ToolStrip toolStrip2;
        private ToolStripButton tbtnAdd;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton2;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButton1;
        private ImageList imageList1;
        private Label label39;
        private Label label37;
        private Label label40;
        private Label label38;
        private Label label2;
        private Label label1;
        private Label label47;
        private Label label48;
        private Label label45;
        private Label label46;
        private Label label43;
        private Label label44;
        private Label label41;
        private Label label42;
        private Label label19;
        private Label label20;
        private Label label52;
        private Label label51;
        private Label label50;
        private Label label49;
        private GroupBox groupBox7;
        private CheckBox chkIgGNextDilution;
        private CheckBox chkIgMNextDilution;
        private TabPage tabPage4;
        private TextBox textBoxPatientValues;
        private Button buttonSavePatientNotice;
        private Label label53;
        private TextBox tb_PKIgG;
        private Label label55;
        private TextBox tb_CUTOFFIgG;
        private Label label54;
        private TextBox tb_PKIgM;
        private Label label56;
        private TextBox tb_CUTOFFIgM;
        private Label label57;
        private Button Edit_IgG;
        private Button Edit_IgM;
        private ToolStripButton toolStripButtonReportToLIS;
        private DataGridView dg_Pacienti;
        private BindingSource bs_Pacienti;
        private Pacient_PacientHodnotyTableAdapter pacient_PacientHodnotyTableAdapter;
        private DataGridViewTextBoxColumn rCDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn jmenoDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn prijmeniDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dateCreateDataGridViewTextBoxColumn;
        private Label label_IgG_Poznamka;
        private Label label_IgM_Poznamka;

        /// <summary>
        /// -1 means no calibration; Calibrations3_Load only looks up krow when this value is
        /// greater than zero, so callers must set CalibrationID before the form loads.
        /// </summary>
        private int calibrationID = -1;
        /// <summary>
        /// Calibration row for calibrationID, set in Calibrations3_Load and used as the parent row
        /// for the curve rows and the source of Datum and Odchylka; null until found.
        /// </summary>
        private dataDataSet.KalibraceRow krow = null;
        private IContainer components = null;

        /// <summary>
        /// Builds the controls, restores the saved grid layout, loads the current language and
        /// applies it, then subscribes to language changes so the texts follow later switches.
        /// </summary>
        public Calibrations3()
        {
            InitializeComponent();
            // The layout key is the runtime type name, the same key Calibrations3_FormClosing
            // saves under, so the column order and widths persist between openings.
            DataGridViewExtenstions.LoadConfiguration(dg_Pacienti, GetType().ToString());
            ResourcesMan.LoadTranslation(Settings.ApplicationLanguage);
            ChangeLanguage();
            // This static event keeps a reference to the form, so Dispose removes the same handler
            // again.
            ResourcesMan.NewTranslationEvent += new ResourcesMan.NewTranslationDelegate(ResourcesMan_NewTranslationEvent);
        }

        /// <summary>
        /// Read only once, in Calibrations3_Load, so changing it after the form has loaded does not
        /// reload any data.
        /// </summary>
        public int CalibrationID
        {
            get { return calibrationID; }
            set { calibrationID = value; }
        }

        /// <summary>
        /// Clears the patient fields, fills all seven tables for calibrationID, then shows the
        /// stored date, deviation, cut-off and PK values and draws both curves.
        /// </summary>
        private void Calibrations3_Load(object sender, EventArgs e)
        {
            clear_source_values();
            clear_result_values();

            // Every adapter has ClearBeforeFill set, so each fill replaces the table's content
            // with only the rows of this calibration; later handlers depend on this when they
            // treat whole tables as belonging to krow.
            krivkyIgMHodnotyTableAdapter.FillByKalibrace(dataDataSet1.KrivkyIgMHodnoty, calibrationID);
            krivkyIgGHodnotyTableAdapter.FillByKalibrace(dataDataSet1.KrivkyIgGHodnoty, calibrationID);
            krivkyIgMTableAdapter.FillByKalibrace(dataDataSet1.KrivkyIgM, calibrationID);
            krivkyIgGTableAdapter.FillByKalibrace(dataDataSet1.KrivkyIgG, calibrationID);
            kalibraceTableAdapter.FillByKalibrace(dataDataSet1.Kalibrace, calibrationID);
            hodnotyVysledekTableAdapter.FillByKalibrace(dataDataSet1.HodnotyVysledek, calibrationID);
            pacient_PacientHodnotyTableAdapter.FillByKalibrace(dataDataSet1.Pacient_PacientHodnoty, calibrationID);

            // These labels hold the out-of-range cut-off warnings, which btnReport_Click copies
            // into the patient report notes, so they start empty and are set only by the checks
            // below or by the solve buttons.
            label_IgG_Poznamka.Text = string.Empty;
            label_IgM_Poznamka.Text = string.Empty;

            if (calibrationID > 0)
            {
                krow = dataDataSet1.Kalibrace.FindByID_Kalibrace(calibrationID);
                // An ID with no matching row leaves krow null, and the method returns before
                // drawing any curve.
                if (krow == null)
                    return;

                // krow is already assigned here, so setting these two controls fires their
                // ValueChanged handlers, which write the values back into krow and push them to
                // the database; a null Datum is therefore saved as the current time.
                dateTimePicker1.Value = krow.IsDatumNull() ? DateTime.Now : krow.Datum;
                numericUpDown1.Value = krow.IsOdchylkaNull() ? 0 : krow.Odchylka;
                // Binds the grid to the freshly filled Pacient_PacientHodnoty table, which in turn
                // raises SelectionChanged and shows the first patient.
                UpdateDG();

                // The row tagged IgG_CutOff is written by SaveIgG; its Y is the cut-off absorbance
                // the user typed, shown again in the cut-off box.
                foreach (dataDataSet.KrivkyIgGRow row in dataDataSet1.KrivkyIgG.Where(x => x.Typ == "IgG_CutOff"))
                {
                    if (row.Typ.Trim() == "IgG_CutOff")
                    {
                        tb_CUTOFFIgG.Text = ReportClass.FormatValue(row.Y);
                        // The IgG cut-off must lie in 0.3 to 0.7 inclusive, the same range
                        // SolveIgG checks; for example a Y of 0.82 shows the warning, while 0.70
                        // clears it.
                        if (!(0.3 <= row.Y && row.Y <= 0.7))
                            label_IgG_Poznamka.Text = ResourcesMan.GetResource("Calibrations.label_IgG_Poznamka");
                        else
                            label_IgG_Poznamka.Text = string.Empty;
                    }
                }

                // The IgG_PK row, also written by SaveIgG, gives back the PK absorbance for its
                // text box.
                foreach (dataDataSet.KrivkyIgGRow row in dataDataSet1.KrivkyIgG.Where(x => x.Typ == "IgG_PK"))
                {
                    if (row.Typ.Trim() == "IgG_PK")
                        tb_PKIgG.Text = ReportClass.FormatValue(row.Y);
                }

                foreach (dataDataSet.KrivkyIgMRow row in dataDataSet1.KrivkyIgM.Where(x => x.Typ == "IgM_CutOff"))
                {
                    if (row.Typ.Trim() == "IgM_CutOff")
                    {
                        tb_CUTOFFIgM.Text = ReportClass.FormatValue(row.Y);
                        // IgM uses a wider window, 0.35 to 0.75 inclusive, the same range SolveIgM
                        // checks; a Y of 0.30 shows the warning.
                        if (!(0.35 <= row.Y && row.Y <= 0.75))
                            label_IgM_Poznamka.Text = ResourcesMan.GetResource("Calibrations.label_IgM_Poznamka");
                        else
                            label_IgM_Poznamka.Text = string.Empty;
                    }
                }

                foreach (dataDataSet.KrivkyIgMRow row in dataDataSet1.KrivkyIgM.Where(x => x.Typ == "IgM_PK"))
                {
                    if (row.Typ.Trim() == "IgM_PK")
                        tb_PKIgM.Text = ReportClass.FormatValue(row.Y);
                }
            }

            // Both curves are drawn from krow's child rows, which only exist for a calibration
            // found above.
            Update_Krivka_IgG();
            Update_Krivka_IgM();
        }

        /// <summary>
        /// Feeds the IgG graph with the stored quadratic coefficients, the two stored points and
        /// the calibration's deviation.
        /// </summary>
        private void Update_Krivka_IgG()
        {
            GeneralMatrix koeficients = new GeneralMatrix(3, 1);
            // The matrix holds the coefficients in ascending powers, X0 at index 0 up to X2 at
            // index 2, the same layout SolveIgG builds. If several coefficient rows exist the last
            // one wins; if none exist the matrix stays all zero.
            foreach (dataDataSet.KrivkyIgGHodnotyRow row in krow.GetKrivkyIgGHodnotyRows())
            {
                koeficients.Array[0][0] = row.X0;
                koeficients.Array[1][0] = row.X1;
                koeficients.Array[2][0] = row.X2;
            }

            List<PointF> points = new List<PointF>();
            // These are the cut-off and PK points saved by SaveIgG, in absorbance (Y) against
            // concentration (X).
            foreach (dataDataSet.KrivkyIgGRow row in krow.GetKrivkyIgGRows())
                points.Add(new PointF((float)row.X, (float)row.Y));

            ucKrivkaIgG.SourcePoints = points;
            ucKrivkaIgG.Deviation = Convert.ToDouble(krow.Odchylka);
            // The control gets a copy, so later changes to the local matrix cannot reach it.
            ucKrivkaIgG.KoeficientMatrix = koeficients.Copy();
        }

        /// <summary>
        /// Same as Update_Krivka_IgG, reading the IgM child rows and feeding the IgM graph.
        /// </summary>
        private void Update_Krivka_IgM()
        {
            GeneralMatrix koeficients = new GeneralMatrix(3, 1);
            foreach (dataDataSet.KrivkyIgMHodnotyRow row in krow.GetKrivkyIgMHodnotyRows())
            {
                koeficients.Array[0][0] = row.X0;
                koeficients.Array[1][0] = row.X1;
                koeficients.Array[2][0] = row.X2;
            }

            List<PointF> points = new List<PointF>();
            foreach (dataDataSet.KrivkyIgMRow row in krow.GetKrivkyIgMRows())
                points.Add(new PointF((float)row.X, (float)row.Y));

            ucKrivkaIgM.SourcePoints = points;
            ucKrivkaIgM.Deviation = Convert.ToDouble(krow.Odchylka);
            ucKrivkaIgM.KoeficientMatrix = koeficients.Copy();
        }

        /// <summary>
        /// Saves the grid layout under the type-name key that the constructor loads from.
        /// </summary>
        private void Calibrations3_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataGridViewExtenstions.SaveConfiguration(dg_Pacienti, GetType().ToString());
            // Forces a close the user started to go ahead even if another handler set Cancel
            // before this one.
            if (e.CloseReason == CloseReason.UserClosing)
                e.Cancel = false;
        }

        /// <summary>
        /// Opens the patient picker and assigns each chosen patient to this calibration with an
        /// empty value row, saving after each one.
        /// </summary>
        private void btnAddPatient_Click(object sender, EventArgs e)
        {
            Patients patients = new Patients(true);
            try
            {
                patients.StartPosition = FormStartPosition.CenterScreen;
                // Cancel leaves the calibration untouched; any other dialog result goes on to read
                // the selection.
                if (patients.ShowDialog() == DialogResult.Cancel)
                    return;

                DataGridViewSelectedRowCollection selected = patients.SelectedRows;
                if (selected == null || selected.Count == 0)
                    return;

                // The picker's rows belong to its own dataset, so the local Pacient table is
                // refilled to find the same patient by ID_Pacient and read RC, name and creation
                // date from it.
                pacientTableAdapter.Fill(dataDataSet1.Pacient);
                foreach (DataGridViewRow gridRow in selected)
                {
                    dataDataSet.PacientRow chosen = ((DataRowView)gridRow.DataBoundItem).Row as dataDataSet.PacientRow;
                    dataDataSet.PacientRow patient = dataDataSet1.Pacient.FindByID_Pacient(chosen.ID_Pacient);
                    dataDataSet.KalibraceRow calibration = dataDataSet1.Kalibrace.FindByID_Kalibrace(calibrationID);
                    // The value table's key is the pair of patient and calibration. A duplicate
                    // stops the whole loop with a message, but patients earlier in the selection
                    // have already been saved.
                    dataDataSet.Pacient_PacientHodnotyRow existing = dataDataSet1.Pacient_PacientHodnoty.FindByID_PacientID_Kalibrace(chosen.ID_Pacient, calibrationID);
                    if (existing != null)
                    {
                        MessageBox.Show(ResourcesMan.GetResource("Resource.strPatientIsAllreadyAssignedToThisCalibration"), ResourcesMan.GetResource("Resource.strCalibration"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // New rows start with today's sampling date, not solved, units mg/l for liquor
                    // and g/l for serum, NaN for every numeric value and no dilution; the
                    // patient's RC, names and creation date are copied so the grid can show them.
                    dataDataSet1.Pacient_PacientHodnoty.AddPacient_PacientHodnotyRow(patient.ID_Pacient, calibration, DateTime.Today, "", 0d, false,
                        "mg/l", "", double.NaN, double.NaN, double.NaN, double.NaN, double.NaN,
                        "g/l", "", double.NaN, double.NaN, double.NaN, double.NaN, double.NaN,
                        false, false, "", patient.RC, patient.Jmeno, patient.Prijmeni, patient.DateCreate);
                    // Saving inside the loop means a failure on one patient leaves the earlier
                    // ones in the database; the catch below only shows the message.
                    pacient_PacientHodnotyTableAdapter.Update(dataDataSet1);
                    UpdateDG();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The picker is always disposed, whether the user cancelled, a duplicate stopped
                // the loop or an exception was caught.
                if (!patients.IsDisposed)
                    patients.Dispose();
            }
        }

        /// <summary>
        /// Removes the selected patient from this calibration, together with that patient's result
        /// row.
        /// </summary>
        private void btnRemovePatient_Click(object sender, EventArgs e)
        {
            if (dg_Pacienti.SelectedRows.Count == 0)
                return;

            dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)dg_Pacienti.SelectedRows[0].DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
            // The row's ToString result is quoted in the question; answering No leaves both rows
            // untouched.
            if (MessageBox.Show(ResourcesMan.GetResource("Resource.strRealyDeletePatient") + " '" + row.ToString() + "'?", ResourcesMan.GetResource("Resource.strDeletePatientValues"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return;
            if (row == null)
                return;

            // The result must be found before row.Delete, because a deleted DataRow no longer lets
            // its ID columns be read.
            dataDataSet.HodnotyVysledekRow result = dataDataSet1.HodnotyVysledek.FindByID_PacientID_Kalibrace(row.ID_Pacient, row.ID_Kalibrace);
            row.Delete();
            pacient_PacientHodnotyTableAdapter.Update(dataDataSet1);
            // A patient never solved has no result row, so result.Delete throws on null; the empty
            // catch lets the removal finish.
            try
            {
                result.Delete();
                hodnotyVysledekTableAdapter.Update(dataDataSet1);
            }
            catch
            {
            }
            UpdateDG();
        }

        /// <summary>
        /// Blanks every input of the source tab; empty text makes double_TextChanged paint the
        /// numeric boxes as invalid.
        /// </summary>
        private void clear_source_values()
        {
            tInfoPanel.Text = "";
            dateTimeOdber.Value = DateTime.Now;
            txtOddeleni.Text = "";
            cInfoSolved.Checked = false;
            tLikvorAlbumin.Text = "";
            tLikvorCislo.Text = "";
            tLikvorIgG.Text = "";
            tLikvorIgGA450.Text = "";
            tLikvorIgM.Text = "";
            tLikvorIgMA450.Text = "";
            tSerumAlbumin.Text = "";
            tSerumCislo.Text = "";
            tSerumIgG.Text = "";
            tSerumIgGA450.Text = "";
            tSerumIgM.Text = "";
            tSerumIgMA450.Text = "";
        }

        /// <summary>
        /// Blanks the result tab and removes the Qalb error icon, so no mismatch mark is left over
        /// from the previous patient.
        /// </summary>
        private void clear_result_values()
        {
            textBox1.Text = "";
            textBox2.Text = "";
            textBox3.Text = "";
            textBox4.Text = "";
            textBox5.Text = "";
            textBox6.Text = "";
            textBox7.Text = "";
            textBox8.Text = "";
            textBox9.Text = "";
            textBox10.Text = "";
            textBox11.Text = "";
            textBox12.Text = "";
            txtResultQalb.Text = "";
            errorProvider1.SetError(txtResultQalb, "");
            lblAI_IgG_Result.Text = "";
            lblAI_IgM_Result.Text = "";
            lblQalbValue.Text = "";
        }

        private void clear_patient_values()
        {
            textBoxPatientValues.Clear();
        }

        /// <summary>
        /// Shows the selected patient's entered values, and, if the patient has been solved, the
        /// results, the two AI verdicts and the Qalb grading.
        /// </summary>
        private void ShowSelectedPatient(object sender, EventArgs e)
        {
            // With no selection every tab is blanked, so no values of a previous patient stay on
            // screen.
            if (dg_Pacienti.SelectedRows.Count == 0)
            {
                clear_source_values();
                clear_result_values();
                clear_patient_values();
                return;
            }

            dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)dg_Pacienti.SelectedRows[0].DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
            try
            {
                // The note is read before the null check; a DB-null note reads as empty.
                if (row.Poznamka != null)
                    textBoxPatientValues.Text = row.Poznamka;
            }
            catch
            {
            }

            if (row == null)
            {
                clear_source_values();
                clear_result_values();
                clear_patient_values();
                return;
            }

            // Concentrations and quotients are shown with two decimals and absorbances (A450) with
            // three; the same split is used in both reports.
            tInfoPanel.Text = ReportClass.FormatValue(row.Qalb, 2, "");
            dateTimeOdber.Value = row.Odber;
            txtOddeleni.Text = row.Oddeleni;
            cInfoSolved.Checked = row.Vyreseno;
            tLikvorAlbumin.Text = ReportClass.FormatValue(row.Likvor_Albumin, 2, "");
            tLikvorCislo.Text = row.Likvor_Cislo;
            tLikvorIgG.Text = ReportClass.FormatValue(row.Likvor_IgG, 2, "");
            tLikvorIgGA450.Text = ReportClass.FormatValue(row.Likvor_IgG_A450, 3, "");
            tLikvorIgM.Text = ReportClass.FormatValue(row.Likvor_IgM, 2, "");
            tLikvorIgMA450.Text = ReportClass.FormatValue(row.Likvor_IgM_A450, 3, "");
            tSerumAlbumin.Text = ReportClass.FormatValue(row.Serum_Albumin, 2, "");
            tSerumCislo.Text = row.Serum_Cislo;
            tSerumIgG.Text = ReportClass.FormatValue(row.Serum_IgG, 2, "");
            tSerumIgGA450.Text = ReportClass.FormatValue(row.Serum_IgG_A450, 3, "");
            tSerumIgM.Text = ReportClass.FormatValue(row.Serum_IgM, 2, "");
            tSerumIgMA450.Text = ReportClass.FormatValue(row.Serum_IgM_A450, 3, "");
            chkIgGNextDilution.Checked = row.Dilution_IgG;
            chkIgMNextDilution.Checked = row.Dilution_IgM;

            // A patient who was never solved keeps the source values on screen, but the result tab
            // is blanked.
            dataDataSet.HodnotyVysledekRow result = dataDataSet1.HodnotyVysledek.FindByID_PacientID_Kalibrace(row.ID_Pacient, row.ID_Kalibrace);
            if (result == null)
            {
                clear_result_values();
                return;
            }

            textBox1.Text = ReportClass.FormatValue(result.Uml_Likvor_IgG, 2, "");
            textBox2.Text = ReportClass.FormatValue(result.Uml_Likvor_IgM, 2, "");
            textBox3.Text = ReportClass.FormatValue(result.Uml_Serum_IgG, 2, "");
            textBox4.Text = ReportClass.FormatValue(result.Uml_Serum_IgM, 2, "");
            textBox5.Text = ReportClass.FormatValue(result.Q_IgG, 2, "");
            textBox6.Text = ReportClass.FormatValue(result.Q_IgM, 2, "");
            textBox7.Text = ReportClass.FormatValue(result.Qspec_IgG, 2, "");
            textBox8.Text = ReportClass.FormatValue(result.Qspec_IgM, 2, "");
            textBox9.Text = ReportClass.FormatValue(result.Qlim_IgG, 2, "");
            textBox10.Text = ReportClass.FormatValue(result.Qlim_IgM, 2, "");
            textBox11.Text = ReportClass.FormatValue(result.AI_IgG_BRec, 2, "");
            textBox12.Text = ReportClass.FormatValue(result.AI_IgM_BRec, 2, "");
            txtResultQalb.Text = ReportClass.FormatValue(result.Qalb, 2, "");

            Color resultColor;
            // AI_Result gives the verdict text and, through its out parameter, the colour used for
            // the label; the same call builds the coloured verdicts in both reports.
            lblAI_IgG_Result.Text = ReportClass.AI_Result(result.AI_IgG_BRec, result.Uml_Likvor_IgG, result.Uml_Serum_IgG, result.Q_IgG, result.Qspec_IgG, result.Qlim_IgG, out resultColor);
            lblAI_IgG_Result.ForeColor = resultColor;
            lblAI_IgM_Result.Text = ReportClass.AI_Result(result.AI_IgM_BRec, result.Uml_Likvor_IgM, result.Uml_Serum_IgM, result.Q_IgM, result.Qspec_IgM, result.Qlim_IgM, out resultColor);
            lblAI_IgM_Result.ForeColor = resultColor;

            // The Qalb typed on the source tab is checked against the computed one with a window
            // of ±0.1; for example 6.30 computed and 6.35 typed passes, 6.45 typed shows the
            // no-match mark. A NaN on either side fails both comparisons and also shows the mark.
            try
            {
                double tolerance = 0.1;
                if (result.Qalb - tolerance < row.Qalb && row.Qalb < result.Qalb + tolerance)
                    errorProvider1.SetError(txtResultQalb, "");
                else
                    errorProvider1.SetError(txtResultQalb, ResourcesMan.GetResource("Resource.strNoMatch"));
            }
            catch
            {
                errorProvider1.SetError(txtResultQalb, "");
            }

            // The Qalb grading text and colour come from QAlb_Format.
            Color qalbColor = Color.Black;
            string qalbText = string.Empty;
            QAlb_Format(result.Qalb, out qalbText, out qalbColor);
            lblQalbValue.Text = qalbText;
            lblQalbValue.ForeColor = qalbColor;
        }

        /// <summary>
        /// Grades a Qalb value into four bands: below 5 normal, below 10 light, below 15 middle,
        /// and 15 or more heavy in red. For example 7.2 gives the light text in black and 18 gives
        /// the heavy text in red.
        /// </summary>
        public void QAlb_Format(double qalb, out string text, out Color color)
        {
            color = Color.Black;
            text = string.Empty;
            try
            {
                // NaN must be tested first, because every comparison with NaN is false and it
                // would otherwise fall through to the heavy band.
                if (double.IsNaN(qalb))
                    text = ResourcesMan.GetResource("Resource.strUnknown");
                else if (qalb < 5d)
                    text = ResourcesMan.GetResource("Resource.strNormal");
                else if (qalb < 10d)
                    text = ResourcesMan.GetResource("Resource.strLight");
                else if (qalb < 15d)
                    text = ResourcesMan.GetResource("Resource.strMiddle");
                else
                {
                    text = ResourcesMan.GetResource("Resource.strHeavy");
                    color = Color.Red;
                }
            }
            catch
            {
                text = ResourcesMan.GetResource("Resource.strUnknown");
            }
        }

        /// <summary>
        /// Copies every field of the source tab into the selected patient's row and saves it;
        /// btnSolve_Click calls this first so the solve works with what is on screen.
        /// </summary>
        private void buttonSaveDataToPacient_Click(object sender, EventArgs e)
        {
            if (dg_Pacienti.SelectedRows.Count == 0)
                return;

            dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)dg_Pacienti.SelectedRows[0].DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
            if (row == null)
                return;

            // Numeric boxes go through GetDouble, so an empty or unparseable box is stored as NaN,
            // and SolveBorelii later carries that NaN into the results.
            row.Odber = dateTimeOdber.Value;
            row.Oddeleni = txtOddeleni.Text;
            row.Qalb = GetDouble(tInfoPanel.Text);
            row.Vyreseno = cInfoSolved.Checked;
            row.Likvor_Albumin = GetDouble(tLikvorAlbumin.Text);
            row.Likvor_Cislo = tLikvorCislo.Text;
            row.Likvor_IgG = GetDouble(tLikvorIgG.Text);
            row.Likvor_IgG_A450 = GetDouble(tLikvorIgGA450.Text);
            row.Likvor_IgM = GetDouble(tLikvorIgM.Text);
            row.Likvor_IgM_A450 = GetDouble(tLikvorIgMA450.Text);
            row.Serum_Albumin = GetDouble(tSerumAlbumin.Text);
            row.Serum_Cislo = tSerumCislo.Text;
            row.Serum_IgG = GetDouble(tSerumIgG.Text);
            row.Serum_IgG_A450 = GetDouble(tSerumIgGA450.Text);
            row.Serum_IgM = GetDouble(tSerumIgM.Text);
            row.Serum_IgM_A450 = GetDouble(tSerumIgMA450.Text);
            row.Dilution_IgG = chkIgGNextDilution.Checked;
            row.Dilution_IgM = chkIgMNextDilution.Checked;

            // Saves the whole dataset through the patient-values adapter; a failure is shown with
            // its source, and the edited row stays modified in memory.
            try
            {
                pacient_PacientHodnotyTableAdapter.Update(dataDataSet1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// Parses with the current culture; any parse failure, including empty text, yields NaN.
        /// </summary>
        private double GetDouble(string s)
        {
            try
            {
                return double.Parse(s);
            }
            catch
            {
                return double.NaN;
            }
        }

        /// <summary>
        /// Shared TextChanged handler of the numeric boxes: the background goes red (MistyRose)
        /// while the text does not parse under the current culture and back to the window colour
        /// once it does.
        /// </summary>
        private void double_TextChanged(object sender, EventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox == null)
                return;

            try
            {
                // An empty box throws here as well, so empty numeric fields are marked like
                // invalid ones; the designer also starts these boxes red.
                double.Parse(textBox.Text);
                textBox.BackColor = SystemColors.Window;
                // A parsed value that starts with a decimal separator gets a leading zero, e.g.
                // ".5" becomes "0.5", and the caret moves to the end. Setting Text raises this
                // handler again, but the text now starts with '0', so it stops there.
                if (!string.IsNullOrEmpty(textBox.Text))
                {
                    char first = textBox.Text[0];
                    if (first == '.' || first == ',')
                    {
                        textBox.Text = "0" + textBox.Text;
                        textBox.Focus();
                        textBox.SelectionStart = textBox.Text.Length;
                    }
                }
            }
            catch
            {
                textBox.BackColor = Color.MistyRose;
            }
        }

        /// <summary>
        /// Writes the calibration date to the database on every change of the picker, including the
        /// change made by Calibrations3_Load.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (krow == null)
                    return;
                krow.Datum = dateTimePicker1.Value;
                kalibraceTableAdapter.Update(dataDataSet1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// Convert.ToInt32 rounds the decimal to the nearest integer with ties going to the even
        /// value, so 2.5 is stored as 2 and 3.5 as 4.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (krow == null)
                    return;
                krow.Odchylka = Convert.ToInt32(numericUpDown1.Value);
                kalibraceTableAdapter.Update(dataDataSet1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// Copies date and deviation into krow again, then pushes the pending changes of patients,
        /// both point tables and the calibration row.
        /// </summary>
        private void tbtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (krow == null)
                    return;
                krow.Datum = dateTimePicker1.Value;
                krow.Odchylka = Convert.ToInt32(numericUpDown1.Value);
                pacient_PacientHodnotyTableAdapter.Update(dataDataSet1);
                krivkyIgGTableAdapter.Update(dataDataSet1);
                krivkyIgMTableAdapter.Update(dataDataSet1);
                kalibraceTableAdapter.Update(dataDataSet1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// Deletes the calibration after confirmation, with No as the default button, together with
        /// every row that refers to it, then closes the form.
        /// </summary>
        private void tbtnDelete_Click(object sender, EventArgs e)
        {
            if (krow == null)
                return;
            if (MessageBox.Show(ResourcesMan.GetResource("Resource.strRealyDeleteCalibration"), ResourcesMan.GetResource("Resource.strCalibrationDelete"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            // Builds a DataTable.Select filter on the calibration's key, used for all six child
            // tables.
            string filter = "ID_Kalibrace=" + krow.ID_Kalibrace;

            // CurrentRows skips rows already marked deleted. Child tables are cleared and saved
            // before the calibration row itself, so the database never holds children of a removed
            // calibration.
            foreach (dataDataSet.Pacient_PacientHodnotyRow row in dataDataSet1.Pacient_PacientHodnoty.Select(filter, null, DataViewRowState.CurrentRows))
                row.Delete();
            pacient_PacientHodnotyTableAdapter.Update(dataDataSet1);

            foreach (dataDataSet.HodnotyVysledekRow row in dataDataSet1.HodnotyVysledek.Select(filter, null, DataViewRowState.CurrentRows))
                row.Delete();
            hodnotyVysledekTableAdapter.Update(dataDataSet1);

            foreach (dataDataSet.KrivkyIgGRow row in dataDataSet1.KrivkyIgG.Select(filter, null, DataViewRowState.CurrentRows))
                row.Delete();
            krivkyIgGTableAdapter.Update(dataDataSet1);

            foreach (dataDataSet.KrivkyIgMRow row in dataDataSet1.KrivkyIgM.Select(filter, null, DataViewRowState.CurrentRows))
                row.Delete();
            krivkyIgMTableAdapter.Update(dataDataSet1);

            foreach (dataDataSet.KrivkyIgGHodnotyRow row in dataDataSet1.KrivkyIgGHodnoty.Select(filter, null, DataViewRowState.CurrentRows))
                row.Delete();
            krivkyIgGHodnotyTableAdapter.Update(dataDataSet1);

            foreach (dataDataSet.KrivkyIgMHodnotyRow row in dataDataSet1.KrivkyIgMHodnoty.Select(filter, null, DataViewRowState.CurrentRows))
                row.Delete();
            krivkyIgMHodnotyTableAdapter.Update(dataDataSet1);

            // Only this one row is sent to the calibration adapter, not the whole dataset.
            krow.Delete();
            kalibraceTableAdapter.Update(krow);
            Close();
        }

        private void btnSolveIgM_Click(object sender, EventArgs e)
        {
            SolveIgM();
        }

        /// <summary>
        /// Replaces the two stored IgM points (cut-off and PK) with new rows tagged so
        /// Calibrations3_Load can find them again.
        /// </summary>
        private void SaveIgM(PointF CutOff, PointF PK)
        {
            try
            {
                // Every row of the local IgM point table is deleted; after the filtered fill in
                // Calibrations3_Load these are this calibration's points.
                foreach (dataDataSet.KrivkyIgMRow row in dataDataSet1.KrivkyIgM.Rows)
                    row.Delete();
                krivkyIgMTableAdapter.Update(dataDataSet1);

                // New IDs continue after the database maximum; a null maximum means the table is
                // empty and numbering starts at 0, so the two rows get IDs n+1 and n+2, or 0 and
                // 1.
                int? maxId = krivkyIgMTableAdapter.MaxID();
                int id = maxId.HasValue ? maxId.Value + 1 : 0;
                // The tags "IgM_CutOff" and "IgM_PK" must match the strings Calibrations3_Load
                // filters on. Any exception in this method is swallowed, so a failed save shows
                // nothing.
                dataDataSet1.KrivkyIgM.AddKrivkyIgMRow(id++, CutOff.X, CutOff.Y, krow, "IgM_CutOff");
                dataDataSet1.KrivkyIgM.AddKrivkyIgMRow(id, PK.X, PK.Y, krow, "IgM_PK");
                krivkyIgMTableAdapter.Update(dataDataSet1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Turns the typed IgM cut-off and PK absorbances into curve coefficients and the two
        /// stored points, then saves them and redraws the graph.
        /// </summary>
        private void SolveIgM()
        {
            try
            {
                double cutOff = 0d;
                double pk = 0d;

                // An empty box stops with a warning before parsing; the same warning key is used
                // below for text that does not parse.
                if (string.IsNullOrEmpty(tb_CUTOFFIgM.Text))
                {
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingCutOff", MessageBoxButtons.OK);
                    return;
                }
                if (string.IsNullOrEmpty(tb_PKIgM.Text))
                {
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingPK", MessageBoxButtons.OK);
                    return;
                }

                try
                {
                    cutOff = double.Parse(tb_CUTOFFIgM.Text);
                }
                catch (Exception ex)
                {
                    Log.WriteException(ex);
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingCutOff", MessageBoxButtons.OK);
                    return;
                }
                try
                {
                    pk = double.Parse(tb_PKIgM.Text);
                }
                catch (Exception ex)
                {
                    Log.WriteException(ex);
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingPK", MessageBoxButtons.OK);
                    return;
                }

                // Out-of-range cut-offs only set the warning label; the calculation still runs.
                if (!(0.35 <= cutOff && cutOff <= 0.75))
                    label_IgM_Poznamka.Text = ResourcesMan.GetResource("Calibrations.label_IgM_Poznamka");
                else
                    label_IgM_Poznamka.Text = string.Empty;

                dataDataSet.KrivkyIgMKonstantyRow constants = null;
                // Any result other than "OK" is a resource key that is shown as an error, and
                // nothing is changed.
                string searchResult = SearchIgM(out constants, cutOff, pk);
                if (searchResult != "OK")
                {
                    Alvovik.Resources.MsgBox.MsgBox.Error(searchResult);
                    return;
                }

                List<PointF> points = new List<PointF>();
                // KoefC, KoefB and KoefA go to indices 0, 1 and 2, the ascending-power layout that
                // CalcXPozici, Update_Krivka_IgM and SolveBorelii read as X0, X1 and X2.
                GeneralMatrix koeficients = new GeneralMatrix(3, 1);
                koeficients.Array[0][0] = constants.KoefC;
                koeficients.Array[1][0] = constants.KoefB;
                koeficients.Array[2][0] = constants.KoefA;

                // Each absorbance becomes the concentration at which the curve reaches it;
                // CalcXPozici works on a copy, so the matrix here stays unchanged.
                PointF cutOffPoint = CalcXPozici(koeficients.Copy(), cutOff);
                PointF pkPoint = CalcXPozici(koeficients.Copy(), pk);
                // The points are saved before the coefficients, and SaveIgM swallows its own
                // errors, so a failure there does not stop the coefficient update below.
                SaveIgM(cutOffPoint, pkPoint);
                points.Add(cutOffPoint);
                points.Add(pkPoint);

                // Inserts a coefficient row when the calibration has none; otherwise every
                // existing row is overwritten, and R and R2 are reset to 0 in both cases.
                dataDataSet.KrivkyIgMHodnotyRow[] curveRows = krow.GetKrivkyIgMHodnotyRows();
                if (curveRows.Length == 0)
                {
                    int? maxId = krivkyIgMHodnotyTableAdapter.MaxID();
                    dataDataSet1.KrivkyIgMHodnoty.AddKrivkyIgMHodnotyRow(maxId.HasValue ? maxId.Value + 1 : 0, koeficients.Array[0][0], koeficients.Array[1][0], koeficients.Array[2][0], krow, 0d, 0d);
                }
                else
                {
                    foreach (dataDataSet.KrivkyIgMHodnotyRow row in curveRows)
                    {
                        row.X0 = koeficients.Array[0][0];
                        row.X1 = koeficients.Array[1][0];
                        row.X2 = koeficients.Array[2][0];
                        row.R = 0d;
                        row.R2 = 0d;
                    }
                }
                krivkyIgMHodnotyTableAdapter.Update(dataDataSet1);

                // The graph gets a new list and a copy of the matrix, matching what
                // Update_Krivka_IgM would build from the saved rows.
                ucKrivkaIgM.SourcePoints = new List<PointF>(points);
                ucKrivkaIgM.Deviation = Convert.ToDouble(krow.Odchylka);
                ucKrivkaIgM.KoeficientMatrix = koeficients.Copy();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// Looks up the IgM constants row for a cut-off and PK pair; it returns "OK" with the row,
        /// or a resource key with Row left null.
        /// </summary>
        private string SearchIgM(out dataDataSet.KrivkyIgMKonstantyRow Row, double CutOff, double PK)
        {
            dataDataSet.KrivkyIgMKonstantyDataTable table = new dataDataSet.KrivkyIgMKonstantyDataTable();
            Row = null;
            try
            {
                KrivkyIgMKonstantyTableAdapter adapter = new KrivkyIgMKonstantyTableAdapter();
                // The query takes four parameters, and each value is passed twice, cut-off for the
                // first two and PK for the last two.
                adapter.FillByPodminky(table, CutOff, CutOff, PK, PK);
                // Exactly one match is needed: zero or several matching rows both give the
                // invalid-test key.
                if (table != null && table.Count > 0)
                {
                    if (table.Count == 1)
                        Row = table[0];
                    else
                        return "Calibrations.MSG_InvalidateTest";
                }
                else
                {
                    return "Calibrations.MSG_InvalidateTest";
                }
            }
            catch (Exception ex)
            {
                Row = null;
                Log.WriteException(ex);
                return "Calibrations.MSG_ErrorSearch";
            }
            return "OK";
        }

        private void btnSolveIgG_Click(object sender, EventArgs e)
        {
            SolveIgG();
        }

        /// <summary>
        /// IgG counterpart of SaveIgM: replaces the two points tagged "IgG_CutOff" and "IgG_PK",
        /// numbering after MaxID, with errors swallowed.
        /// </summary>
        private void SaveIgG(PointF CutOff, PointF PK)
        {
            try
            {
                foreach (dataDataSet.KrivkyIgGRow row in dataDataSet1.KrivkyIgG.Rows)
                    row.Delete();
                krivkyIgGTableAdapter.Update(dataDataSet1);

                int? maxId = krivkyIgGTableAdapter.MaxID();
                int id = maxId.HasValue ? maxId.Value + 1 : 0;
                dataDataSet1.KrivkyIgG.AddKrivkyIgGRow(id++, CutOff.X, CutOff.Y, krow, "IgG_CutOff");
                dataDataSet1.KrivkyIgG.AddKrivkyIgGRow(id, PK.X, PK.Y, krow, "IgG_PK");
                krivkyIgGTableAdapter.Update(dataDataSet1);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// IgG counterpart of SolveIgM; the steps are the same, with its own text boxes, constants
        /// table, point table and graph.
        /// </summary>
        private void SolveIgG()
        {
            try
            {
                double cutOff = 0d;
                double pk = 0d;

                if (string.IsNullOrEmpty(tb_CUTOFFIgG.Text))
                {
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingCutOff", MessageBoxButtons.OK);
                    return;
                }
                if (string.IsNullOrEmpty(tb_PKIgG.Text))
                {
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingPK", MessageBoxButtons.OK);
                    return;
                }

                try
                {
                    cutOff = double.Parse(tb_CUTOFFIgG.Text);
                }
                catch (Exception ex)
                {
                    Log.WriteException(ex);
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingCutOff", MessageBoxButtons.OK);
                    return;
                }
                try
                {
                    pk = double.Parse(tb_PKIgG.Text);
                }
                catch (Exception ex)
                {
                    Log.WriteException(ex);
                    Alvovik.Resources.MsgBox.MsgBox.Warning("Calibrations.MSG_MissingPK", MessageBoxButtons.OK);
                    return;
                }

                // The IgG warning window is 0.3 to 0.7 inclusive, as in Calibrations3_Load.
                if (!(0.3 <= cutOff && cutOff <= 0.7))
                    label_IgG_Poznamka.Text = ResourcesMan.GetResource("Calibrations.label_IgG_Poznamka");
                else
                    label_IgG_Poznamka.Text = string.Empty;

                dataDataSet.KrivkyIgGKonstantyRow constants = null;
                string searchResult = SearchIgG(out constants, cutOff, pk);
                if (searchResult != "OK")
                {
                    Alvovik.Resources.MsgBox.MsgBox.Error(searchResult);
                    return;
                }

                List<PointF> points = new List<PointF>();
                GeneralMatrix koeficients = new GeneralMatrix(3, 1);
                koeficients.Array[0][0] = constants.KoefC;
                koeficients.Array[1][0] = constants.KoefB;
                koeficients.Array[2][0] = constants.KoefA;

                PointF cutOffPoint = CalcXPozici(koeficients.Copy(), cutOff);
                PointF pkPoint = CalcXPozici(koeficients.Copy(), pk);
                SaveIgG(cutOffPoint, pkPoint);
                points.Add(cutOffPoint);
                points.Add(pkPoint);

                dataDataSet.KrivkyIgGHodnotyRow[] curveRows = krow.GetKrivkyIgGHodnotyRows();
                if (curveRows.Length == 0)
                {
                    int? maxId = krivkyIgGHodnotyTableAdapter.MaxID();
                    dataDataSet1.KrivkyIgGHodnoty.AddKrivkyIgGHodnotyRow(maxId.HasValue ? maxId.Value + 1 : 0, koeficients.Array[0][0], koeficients.Array[1][0], koeficients.Array[2][0], krow, 0d, 0d);
                }
                else
                {
                    foreach (dataDataSet.KrivkyIgGHodnotyRow row in curveRows)
                    {
                        row.X0 = koeficients.Array[0][0];
                        row.X1 = koeficients.Array[1][0];
                        row.X2 = koeficients.Array[2][0];
                        row.R = 0d;
                        row.R2 = 0d;
                    }
                }
                krivkyIgGHodnotyTableAdapter.Update(dataDataSet1);

                ucKrivkaIgG.SourcePoints = new List<PointF>(points);
                ucKrivkaIgG.Deviation = Convert.ToDouble(krow.Odchylka);
                ucKrivkaIgG.KoeficientMatrix = koeficients.Copy();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// IgG counterpart of SearchIgM, with the same return keys and the rule that exactly one
        /// row must match.
        /// </summary>
        private string SearchIgG(out dataDataSet.KrivkyIgGKonstantyRow Row, double CutOff, double PK)
        {
            dataDataSet.KrivkyIgGKonstantyDataTable table = new dataDataSet.KrivkyIgGKonstantyDataTable();
            Row = null;
            try
            {
                KrivkyIgGKonstantyTableAdapter adapter = new KrivkyIgGKonstantyTableAdapter();
                adapter.FillByPodminky(table, CutOff, CutOff, PK, PK);
                if (table != null && table.Count > 0)
                {
                    if (table.Count == 1)
                        Row = table[0];
                    else
                        return "Calibrations.MSG_InvalidateTest";
                }
                else
                {
                    return "Calibrations.MSG_InvalidateTest";
                }
            }
            catch (Exception ex)
            {
                Row = null;
                Log.WriteException(ex);
                return "Calibrations.MSG_ErrorSearch";
            }
            return "OK";
        }

        /// <summary>
        /// Solves a·x² + b·x + c = Y for x, with c, b and a at indices 0, 1 and 2, and returns (x,
        /// Y). For example c = 6, b = -5, a = 1 and Y = 0 give a discriminant of 25 − 24 = 1, roots
        /// 3 and 2, and the point (2, 0).
        /// </summary>
        private PointF CalcXPozici(GeneralMatrix X, double YValue)
        {
            PointF point = default(PointF);
            point.Y = (float)YValue;
            try
            {
                double a = X.Array[2][0];
                double b = X.Array[1][0];
                double c = X.Array[0][0] - YValue;
                // A zero leading coefficient or a discriminant of zero or less leaves X at its
                // default 0, while Y still holds the given value.
                if (a != 0d)
                {
                    double discriminant = Math.Pow(b, 2d) - 4d * a * c;
                    if (discriminant > 0d)
                    {
                        double root1 = (-b + Math.Sqrt(discriminant)) / (2d * a);
                        double root2 = (-b - Math.Sqrt(discriminant)) / (2d * a);
                        // Takes the smaller root; SolveBorelii instead always takes the root with
                        // +√.
                        point.X = root1 > root2 ? (float)root2 : (float)root1;
                    }
                }
            }
            catch (Exception)
            {
            }
            return point;
        }

        /// <summary>
        /// Saves the screen values, solves the selected patient, then shows the refreshed results
        /// on the result tab.
        /// </summary>
        private void btnSolve_Click(object sender, EventArgs e)
        {
            // Called with null arguments only to reuse its body; it returns early itself when no
            // row is selected.
            buttonSaveDataToPacient_Click(null, null);
            if (dg_Pacienti.SelectedRows.Count == 0)
                return;
            dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)dg_Pacienti.SelectedRows[0].DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
            SolveBorelii(row);
            // Refreshes the tabs from the rows just written, since SolveBorelii only changes data.
            ShowSelectedPatient(null, null);
            tabControlPatientValues.SelectTab(tabPagePatientResult);
        }

        /// <summary>
        /// Computes one patient's results from their absorbances and protein values, using the
        /// first IgG and IgM coefficient rows, and writes or updates the result row and marks the
        /// patient solved. Every value starts as NaN and stays NaN when its step fails.
        /// </summary>
        private void SolveBorelii(dataDataSet.Pacient_PacientHodnotyRow pphrow)
        {
            double umlLikvorIgG = double.NaN;
            double umlLikvorIgM = double.NaN;
            double umlSerumIgG = double.NaN;
            double umlSerumIgM = double.NaN;
            double qalb = double.NaN;
            double qIgG = double.NaN;
            double qIgM = double.NaN;
            double qspecIgG = double.NaN;
            double qspecIgM = double.NaN;
            double qlimIgG = double.NaN;
            double qlimIgM = double.NaN;
            double aiIgG = double.NaN;
            double aiIgM = double.NaN;

            if (pphrow == null)
                return;

            // Only the first coefficient row is used; if there is none, the curve stays null and
            // each step that reads it throws and is caught.
            dataDataSet.KrivkyIgGHodnotyRow[] igGCurves = krow.GetKrivkyIgGHodnotyRows();
            dataDataSet.KrivkyIgGHodnotyRow igGCurve = null;
            if (igGCurves.Length != 0)
                igGCurve = igGCurves[0];

            dataDataSet.KrivkyIgMHodnotyRow[] igMCurves = krow.GetKrivkyIgMHodnotyRows();
            dataDataSet.KrivkyIgMHodnotyRow igMCurve = null;
            if (igMCurves.Length != 0)
                igMCurve = igMCurves[0];

            // New rows that are never added to their table serve as holders for the curve value at
            // 0.78 (the lower limit, used as the AI cut-off) and at 100 (the upper limit).
            dataDataSet.KrivkyIgGRow igGLow = dataDataSet1.KrivkyIgG.NewKrivkyIgGRow();
            dataDataSet.KrivkyIgGRow igGHigh = dataDataSet1.KrivkyIgG.NewKrivkyIgGRow();
            igGLow.X = 0.78;
            igGHigh.X = 100d;
            try
            {
                // Y = X2·x² + X1·x + X0; with no curve row the null access throws and both limits
                // become 0.
                igGLow.Y = Math.Pow(igGLow.X, 2d) * igGCurve.X2 + igGLow.X * igGCurve.X1 + igGCurve.X0;
                igGHigh.Y = Math.Pow(igGHigh.X, 2d) * igGCurve.X2 + igGHigh.X * igGCurve.X1 + igGCurve.X0;
            }
            catch (Exception)
            {
                igGLow.Y = 0d;
                igGHigh.Y = 0d;
            }

            dataDataSet.KrivkyIgMRow igMLow = dataDataSet1.KrivkyIgM.NewKrivkyIgMRow();
            dataDataSet.KrivkyIgMRow igMHigh = dataDataSet1.KrivkyIgM.NewKrivkyIgMRow();
            igMLow.X = 0.78;
            igMHigh.X = 100d;
            try
            {
                igMLow.Y = Math.Pow(igMLow.X, 2d) * igMCurve.X2 + igMLow.X * igMCurve.X1 + igMCurve.X0;
                igMHigh.Y = Math.Pow(igMHigh.X, 2d) * igMCurve.X2 + igMHigh.X * igMCurve.X1 + igMCurve.X0;
            }
            catch (Exception)
            {
                igMLow.Y = 0d;
                igMHigh.Y = 0d;
            }

            try
            {
                // Inverts the curve for the liquor IgG absorbance. Example: X2 = 1, X1 = −5, X0 =
                // 6 and A450 = 2 give 25 − 4·(6 − 2) = 9, so (5 + 3) / 2 = 4, and 16 − 20 + 6 = 2
                // confirms it.
                double discriminant = Math.Pow(igGCurve.X1, 2d) - 4d * igGCurve.X2 * (igGCurve.X0 - pphrow.Likvor_IgG_A450);
                // An absorbance at or above the curve's value at 100, or one the curve never
                // reaches, is capped at 100.
                if (discriminant < 0d || pphrow.Likvor_IgG_A450 >= igGHigh.Y)
                    umlLikvorIgG = 100d;
                else
                    umlLikvorIgG = (-igGCurve.X1 + Math.Sqrt(discriminant)) / (2d * igGCurve.X2);
            }
            catch (Exception)
            {
            }

            try
            {
                double discriminant = Math.Pow(igMCurve.X1, 2d) - 4d * igMCurve.X2 * (igMCurve.X0 - pphrow.Likvor_IgM_A450);
                if (discriminant < 0d || pphrow.Likvor_IgM_A450 >= igMHigh.Y)
                    umlLikvorIgM = 100d;
                else
                    umlLikvorIgM = (-igMCurve.X1 + Math.Sqrt(discriminant)) / (2d * igMCurve.X2);
            }
            catch (Exception)
            {
            }

            try
            {
                double discriminant = Math.Pow(igGCurve.X1, 2d) - 4d * igGCurve.X2 * (igGCurve.X0 - pphrow.Serum_IgG_A450);
                if (discriminant < 0d || pphrow.Serum_IgG_A450 >= igGHigh.Y)
                    umlSerumIgG = 100d;
                else
                    umlSerumIgG = (-igGCurve.X1 + Math.Sqrt(discriminant)) / (2d * igGCurve.X2);
            }
            catch (Exception)
            {
            }

            try
            {
                double discriminant = Math.Pow(igMCurve.X1, 2d) - 4d * igMCurve.X2 * (igMCurve.X0 - pphrow.Serum_IgM_A450);
                if (discriminant < 0d || pphrow.Serum_IgM_A450 >= igMHigh.Y)
                    umlSerumIgM = 100d;
                else
                    umlSerumIgM = (-igMCurve.X1 + Math.Sqrt(discriminant)) / (2d * igMCurve.X2);
            }
            catch (Exception)
            {
            }

            // A ticked dilution box multiplies both the liquor and serum values by 10, so a capped
            // 100 becomes 1000; NaN stays NaN.
            if (pphrow.Dilution_IgG)
            {
                umlLikvorIgG *= 10d;
                umlSerumIgG *= 10d;
            }
            if (pphrow.Dilution_IgM)
            {
                umlLikvorIgM *= 10d;
                umlSerumIgM *= 10d;
            }

            // Double division does not throw: a zero serum value gives infinity or NaN, so these
            // catches do not guard against it.
            try
            {
                qalb = pphrow.Likvor_Albumin / pphrow.Serum_Albumin;
            }
            catch (Exception)
            {
            }
            try
            {
                qIgG = pphrow.Likvor_IgG / pphrow.Serum_IgG;
            }
            catch (Exception)
            {
            }
            try
            {
                qIgM = pphrow.Likvor_IgM / pphrow.Serum_IgM;
            }
            catch (Exception)
            {
            }

            // Example: liquor 20 and serum 40 give 20·2 / (40·101)·1000 = 40 / 4040·1000 ≈ 9.90.
            qspecIgG = umlLikvorIgG * 2d / (umlSerumIgG * 101d) * 1000d;
            qspecIgM = umlLikvorIgM * 2d / (umlSerumIgM * 101d) * 1000d;
            // Example with Qalb = 5: IgG gives 0.93·√31 − 1.7 ≈ 3.48, IgM gives 0.67·√145 − 7.1 ≈
            // 0.97.
            qlimIgG = 0.93 * Math.Sqrt(Math.Pow(qalb, 2d) + 6d) - 1.7;
            qlimIgM = 0.67 * Math.Sqrt(Math.Pow(qalb, 2d) + 120d) - 7.1;

            // No IgG index is given when the liquor IgG is 9.26 or less, the liquor absorbance is
            // below 0.1, or either absorbance is below the curve value at 0.78. Otherwise Qspec is
            // divided by Q while Q is below Qlim and by Qlim from then on; e.g. Qspec 9.90, Q 2
            // and Qlim 3.48 give 4.95.
            try
            {
                double cutOff = igGLow.Y;
                if (pphrow.Likvor_IgG <= 9.26 || pphrow.Likvor_IgG_A450 < 0.1 || pphrow.Likvor_IgG_A450 < cutOff || pphrow.Serum_IgG_A450 < cutOff)
                    aiIgG = double.NaN;
                else
                    aiIgG = qIgG < qlimIgG ? qspecIgG / qIgG : qspecIgG / qlimIgG;
            }
            catch (Exception)
            {
                aiIgG = double.NaN;
            }

            // IgM uses the same rule with a liquor IgM threshold of 0.36 and its own curve and
            // limit.
            try
            {
                double cutOff = igMLow.Y;
                if (pphrow.Likvor_IgM <= 0.36 || pphrow.Likvor_IgM_A450 < 0.1 || pphrow.Likvor_IgM_A450 < cutOff || pphrow.Serum_IgM_A450 < cutOff)
                    aiIgM = double.NaN;
                else
                    aiIgM = qIgM < qlimIgM ? qspecIgM / qIgM : qspecIgM / qlimIgM;
            }
            catch (Exception)
            {
                aiIgM = double.NaN;
            }

            // This detached patient row only carries ID_Pacient into AddHodnotyVysledekRow as the
            // parent; it is never added to the Pacient table.
            dataDataSet.PacientRow patient = dataDataSet1.Pacient.NewPacientRow();
            patient.Jmeno = pphrow.Jmeno;
            patient.Prijmeni = pphrow.Prijmeni;
            patient.RC = pphrow.RC;
            patient.DateCreate = pphrow.DateCreate;
            patient.ID_Pacient = pphrow.ID_Pacient;
            patient.Prijmeni = "";

            // A result row already keyed by patient and calibration is updated in place; otherwise
            // a new row is added with an empty last text column.
            dataDataSet.HodnotyVysledekRow result = dataDataSet1.HodnotyVysledek.FindByID_PacientID_Kalibrace(pphrow.ID_Pacient, pphrow.ID_Kalibrace);
            if (result == null)
            {
                dataDataSet1.HodnotyVysledek.AddHodnotyVysledekRow(patient, pphrow.KalibraceRow, umlLikvorIgG, umlLikvorIgM, umlSerumIgG, umlSerumIgM, qalb, qIgG, qIgM, qspecIgG, qspecIgM, qlimIgG, qlimIgM, aiIgG, aiIgM, "");
            }
            else
            {
                result.Uml_Likvor_IgG = umlLikvorIgG;
                result.Uml_Likvor_IgM = umlLikvorIgM;
                result.Uml_Serum_IgG = umlSerumIgG;
                result.Uml_Serum_IgM = umlSerumIgM;
                result.Qalb = qalb;
                result.Q_IgG = qIgG;
                result.Q_IgM = qIgM;
                result.Qspec_IgG = qspecIgG;
                result.Qspec_IgM = qspecIgM;
                result.Qlim_IgG = qlimIgG;
                result.Qlim_IgM = qlimIgM;
                result.AI_IgG_BRec = aiIgG;
                result.AI_IgM_BRec = aiIgM;
            }
            // The result is saved before the patient is marked solved, so the solved flag is only
            // written after the results have been saved.
            hodnotyVysledekTableAdapter.Update(dataDataSet1);

            pphrow.Vyreseno = true;
            pacient_PacientHodnotyTableAdapter.Update(dataDataSet1);
        }

        /// <summary>
        /// Builds the calibration report: every solved patient becomes one filled copy of the row
        /// template inside the page template, written to the user's documents folder and started
        /// from there.
        /// </summary>
        private void toolStripButtonReport_Click(object sender, EventArgs e)
        {
            // Both templates are read from the Report folder next to the running assembly; a
            // missing file throws out of this handler.
            string appDirectory = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;

            string rowTemplate;
            using (StreamReader reader = new StreamReader(Path.Combine(appDirectory, "Report\\reportFullUserValues.htm")))
                rowTemplate = reader.ReadToEnd();

            string report;
            using (StreamReader reader = new StreamReader(Path.Combine(appDirectory, "Report\\reportFull.htm")))
                report = reader.ReadToEnd();

            // Replaces the $…$ caption tokens with texts in the current language; the dollar signs
            // keep tokens such as $Q$ and $Qalb$ from matching inside each other.
            report = report.Replace("$Results$", ResourcesMan.GetResource("Resource.rptResults"));
            report = report.Replace("$Patient$", ResourcesMan.GetResource("Resource.rptPatient"));
            report = report.Replace("$Name$", ResourcesMan.GetResource("Resource.rptName"));
            report = report.Replace("$Native No.$", ResourcesMan.GetResource("Resource.rptNativeNo"));
            report = report.Replace("$Ward$", ResourcesMan.GetResource("Resource.rptWard"));
            report = report.Replace("$Liquor No.$", ResourcesMan.GetResource("Resource.rptLiquorNo"));
            report = report.Replace("$Serum No.$", ResourcesMan.GetResource("Resource.rptSerumNo"));
            report = report.Replace("$Sample collection$", ResourcesMan.GetResource("Resource.rptSampleCollection"));
            report = report.Replace("$mg/l$", ResourcesMan.GetResource("Resource.rptMgL"));
            report = report.Replace("$g/l$", ResourcesMan.GetResource("Resource.rptGL"));
            report = report.Replace("$Extinction$", ResourcesMan.GetResource("Resource.rptExtinctionA450"));
            report = report.Replace("$ArbitraryUnits$", ResourcesMan.GetResource("Resource.rptArbitraryUnits"));
            report = report.Replace("$Qalb$", ResourcesMan.GetResource("Resource.rptQalb"));
            report = report.Replace("$Q$", ResourcesMan.GetResource("Resource.rptQ"));
            report = report.Replace("$Qspec$", ResourcesMan.GetResource("Resource.rptQspec"));
            report = report.Replace("$Qlim$", ResourcesMan.GetResource("Resource.rptQlim"));
            report = report.Replace("$AI$", ResourcesMan.GetResource("Resource.rptAI"));
            report = report.Replace("$Liquor$", ResourcesMan.GetResource("Resource.rptLiquor"));
            report = report.Replace("$Serum$", ResourcesMan.GetResource("Resource.rptSerum"));
            report = report.Replace("$Albumine$", ResourcesMan.GetResource("Resource.rptAlbumin"));
            report = report.Replace("$IgG$", ResourcesMan.GetResource("Resource.rptIgG"));
            report = report.Replace("$IgM$", ResourcesMan.GetResource("Resource.rptIgM"));
            // The calibration date fills a token in the page template, outside the per-patient
            // rows.
            report = report.Replace("$calibrationdate$", ReportClass.FormatValue(krow.Datum));

            string userValues = "";
            // The ordered report query decides the row order; patients missing a value row or a
            // result row in the local tables are skipped.
            foreach (dataDataSet.ReportFullOrderedRow reportRow in reportFullOrderedTableAdapter1.GetDataByKalibrace(krow.ID_Kalibrace).Rows)
            {
                string line = rowTemplate;
                dataDataSet.Pacient_PacientHodnotyRow values = dataDataSet1.Pacient_PacientHodnoty.FindByID_PacientID_Kalibrace(reportRow.ID_Pacient, reportRow.ID_Kalibrace);
                if (values == null)
                    continue;

                dataDataSet.HodnotyVysledekRow result = dataDataSet1.HodnotyVysledek.FindByID_PacientID_Kalibrace(values.ID_Pacient, values.ID_Kalibrace);
                if (result == null)
                    continue;

                line = line.Replace("$Prijmeni$", ReportClass.FormatValue(values.Prijmeni));
                line = line.Replace("$Jmeno$", ReportClass.FormatValue(values.Jmeno));
                line = line.Replace("$RodneCislo$", ReportClass.FormatValue(values.RC));
                line = line.Replace("$Oddeleni$", ReportClass.FormatValue(values.Oddeleni));
                line = line.Replace("$Likvor_Cislo$", ReportClass.FormatValue(values.Likvor_Cislo));
                line = line.Replace("$Serum_Cislo$", ReportClass.FormatValue(values.Serum_Cislo));
                line = line.Replace("$Odber$", ReportClass.FormatValue(values.Odber));
                line = line.Replace("$Likvor_Albumin$", ReportClass.FormatValue(values.Likvor_Albumin, 2));
                line = line.Replace("$Likvor_IgG$", ReportClass.FormatValue(values.Likvor_IgG, 2));
                line = line.Replace("$Likvor_IgM$", ReportClass.FormatValue(values.Likvor_IgM, 2));
                line = line.Replace("$Serum_Albumin$", ReportClass.FormatValue(values.Serum_Albumin, 2));
                line = line.Replace("$Serum_IgG$", ReportClass.FormatValue(values.Serum_IgG, 2));
                line = line.Replace("$Serum_IgM$", ReportClass.FormatValue(values.Serum_IgM, 2));
                line = line.Replace("$Likvor_IgG_A450$", ReportClass.FormatValue(values.Likvor_IgG_A450, 3));
                line = line.Replace("$Likvor_IgM_A450$", ReportClass.FormatValue(values.Likvor_IgM_A450, 3));
                line = line.Replace("$Serum_IgG_A450$", ReportClass.FormatValue(values.Serum_IgG_A450, 3));
                line = line.Replace("$Serum_IgM_A450$", ReportClass.FormatValue(values.Serum_IgM_A450, 3));
                line = line.Replace("$Uml_Likvor_IgG$", ReportClass.FormatValue(result.Uml_Likvor_IgG, 2));
                line = line.Replace("$Uml_Likvor_IgM$", ReportClass.FormatValue(result.Uml_Likvor_IgM, 2));
                line = line.Replace("$Uml_Serum_IgG$", ReportClass.FormatValue(result.Uml_Serum_IgG, 2));
                line = line.Replace("$Uml_Serum_IgM$", ReportClass.FormatValue(result.Uml_Serum_IgM, 2));
                line = line.Replace("$Qalb$", ReportClass.FormatValue(result.Qalb, 2));
                line = line.Replace("$Q_IgG$", ReportClass.FormatValue(result.Q_IgG, 2));
                line = line.Replace("$Q_IgM$", ReportClass.FormatValue(result.Q_IgM, 2));
                line = line.Replace("$Qspec_IgG$", ReportClass.FormatValue(result.Qspec_IgG, 2));
                line = line.Replace("$Qspec_IgM$", ReportClass.FormatValue(result.Qspec_IgM, 2));
                line = line.Replace("$Qlim_IgG$", ReportClass.FormatValue(result.Qlim_IgG, 2));
                line = line.Replace("$Qlim_IgM$", ReportClass.FormatValue(result.Qlim_IgM, 2));

                // Only the colour from AI_Result is used here; the index number itself is
                // formatted with that colour.
                Color aiColor;
                ReportClass.AI_Result(result.AI_IgG_BRec, result.Uml_Likvor_IgG, result.Uml_Serum_IgG, result.Q_IgG, result.Qspec_IgG, result.Qlim_IgG, out aiColor);
                line = line.Replace("$AI_IgG_BRec$", ReportClass.FormatValue(ReportClass.FormatValue(result.AI_IgG_BRec, 2), aiColor));
                ReportClass.AI_Result(result.AI_IgM_BRec, result.Uml_Likvor_IgM, result.Uml_Serum_IgM, result.Q_IgM, result.Qspec_IgM, result.Qlim_IgM, out aiColor);
                line = line.Replace("$AI_IgM_BRec$", ReportClass.FormatValue(ReportClass.FormatValue(result.AI_IgM_BRec, 2), aiColor));

                userValues += line;
            }

            // All filled rows replace a single $uservalues$ token, so the template must contain it
            // once.
            report = report.Replace("$uservalues$", userValues);

            // Each run overwrites the same file in the Personal folder.
            string outputPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "reportFull.htm");
            using (StreamWriter writer = File.CreateText(outputPath))
                writer.Write(report);

            // Starts a process on the written file path with no arguments.
            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(outputPath);
            process.Start();
        }

        /// <summary>
        /// Solves every patient in the grid from their stored values; unlike btnSolve_Click, it
        /// does not first save the edits on screen.
        /// </summary>
        private void btnSolveAllPatients_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow gridRow in dg_Pacienti.Rows)
            {
                dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)gridRow.DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
                SolveBorelii(row);
            }
            ShowSelectedPatient(null, null);
            tabControlPatientValues.SelectTab(tabPagePatientResult);
        }

        /// <summary>
        /// Builds the report of the selected patient from reportPatient.htm; it needs a result row,
        /// so an unsolved patient gets no report.
        /// </summary>
        private void btnReport_Click(object sender, EventArgs e)
        {
            if (dg_Pacienti.SelectedRows.Count == 0)
                return;
            dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)dg_Pacienti.SelectedRows[0].DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
            if (row == null)
                return;
            dataDataSet.HodnotyVysledekRow result = dataDataSet1.HodnotyVysledek.FindByID_PacientID_Kalibrace(row.ID_Pacient, row.ID_Kalibrace);
            if (result == null)
                return;

            string templatePath = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, "Report\\reportPatient.htm");
            string report;
            using (StreamReader reader = new StreamReader(templatePath))
                report = reader.ReadToEnd();

            // Fills the caption tokens with texts in the current language, as in the calibration
            // report.
            report = report.Replace("$Probe$", ResourcesMan.GetResource("Resource.rptProbe"));
            report = report.Replace("$Patient$", ResourcesMan.GetResource("Resource.rptPatient"));
            report = report.Replace("$Serum No.$", ResourcesMan.GetResource("Resource.rptSerumNo"));
            report = report.Replace("$Native No.$", ResourcesMan.GetResource("Resource.rptNativeNo"));
            report = report.Replace("$Liquor No.$", ResourcesMan.GetResource("Resource.rptLiquorNo"));
            report = report.Replace("$Ward$", ResourcesMan.GetResource("Resource.rptWard"));
            report = report.Replace("$Sample collection$", ResourcesMan.GetResource("Resource.rptSampleCollection"));
            report = report.Replace("$Clinical chemistry$", ResourcesMan.GetResource("Resource.rptClinicalChemistry"));
            report = report.Replace("$Albumine$", ResourcesMan.GetResource("Resource.rptAlbumin"));
            report = report.Replace("$IgG$", ResourcesMan.GetResource("Resource.rptIgG"));
            report = report.Replace("$IgM$", ResourcesMan.GetResource("Resource.rptIgM"));
            report = report.Replace("$Unit$", ResourcesMan.GetResource("Resource.rptUnit"));
            report = report.Replace("$Serum$", ResourcesMan.GetResource("Resource.rptSerum"));
            report = report.Replace("$Liquor$", ResourcesMan.GetResource("Resource.rptLiquor"));
            report = report.Replace("$Specific antibodies$", ResourcesMan.GetResource("Resource.rptSpecificAntibodies"));
            report = report.Replace("$Extinction$", ResourcesMan.GetResource("Resource.rptExtinctionA450"));
            report = report.Replace("$ArbitraryUnits$", ResourcesMan.GetResource("Resource.rptArbitraryUnits"));
            report = report.Replace("$Results$", ResourcesMan.GetResource("Resource.rptResults"));
            report = report.Replace("$Antibody index$", ResourcesMan.GetResource("Resource.rptAntibodyIndex"));
            report = report.Replace("$AI$", ResourcesMan.GetResource("Resource.rptAI"));
            report = report.Replace("$intratekalnisynteza$", ResourcesMan.GetResource("Resource.strIntratekalniSynteza"));
            report = report.Replace("$Notes$", ResourcesMan.GetResource("Resource.rptNotes"));

            // Notes begin with the current cut-off warnings from the IgG and IgM tabs, one per
            // line, followed by the patient's own note.
            string notes = string.Empty;
            if (!string.IsNullOrEmpty(label_IgG_Poznamka.Text))
                notes = notes + " IgG : " + label_IgG_Poznamka.Text + System.Environment.NewLine;
            if (!string.IsNullOrEmpty(label_IgM_Poznamka.Text))
                notes = notes + " IgM : " + label_IgM_Poznamka.Text + System.Environment.NewLine;
            report = report.Replace("$NotesData$", notes + " " + row.Poznamka);

            report = report.Replace("$AIReportCaption$", ResourcesMan.GetResource("Resource.rptAntibodyIndexBorreliaIgGIgM"));
            report = report.Replace("$Hematoliqor barier$", ResourcesMan.GetResource("Resource.rptHematoliquorBarier"));
            report = report.Replace("$HodnotaQAlb$", ResourcesMan.GetResource("Resource.rptHodnotaQAlb"));
            report = report.Replace("$StavHematolikvoroveBariery$", ResourcesMan.GetResource("Resource.rptStavHematolikvoroveBariery"));
            report = report.Replace("$rptNormal$", ResourcesMan.GetResource("Resource.strNormal"));
            report = report.Replace("$rptLight$", ResourcesMan.GetResource("Resource.strLight"));
            report = report.Replace("$rptMiddle$", ResourcesMan.GetResource("Resource.strMiddle"));
            report = report.Replace("$rptHeavy$", ResourcesMan.GetResource("Resource.strHeavy"));

            // Patient data follows: surname first, then the sample numbers, units, absorbances
            // with three decimals and concentrations with two.
            report = report.Replace("$patientname$", row.Prijmeni + " " + row.Jmeno);
            report = report.Replace("$rc$", ReportClass.FormatValue(row.RC));
            report = report.Replace("$oddeleni$", ReportClass.FormatValue(row.Oddeleni));
            report = report.Replace("$serumno$", ReportClass.FormatValue(row.Serum_Cislo));
            report = report.Replace("$likvorno$", ReportClass.FormatValue(row.Likvor_Cislo));
            report = report.Replace("$odbervzorku$", ReportClass.FormatValue(row.Odber));
            report = report.Replace("$salb$", ReportClass.FormatValue(row.Serum_Albumin, 2));
            report = report.Replace("$sigg$", ReportClass.FormatValue(row.Serum_IgG, 2));
            report = report.Replace("$sigm$", ReportClass.FormatValue(row.Serum_IgM, 2));
            report = report.Replace("$sunit$", ReportClass.FormatValue(row.Serum_Jednotka));
            report = report.Replace("$lalb$", ReportClass.FormatValue(row.Likvor_Albumin, 2));
            report = report.Replace("$ligg$", ReportClass.FormatValue(row.Likvor_IgG, 2));
            report = report.Replace("$ligm$", ReportClass.FormatValue(row.Likvor_IgM, 2));
            report = report.Replace("$lunit$", row.Likvor_Jednotka);
            report = report.Replace("$sa450igg$", ReportClass.FormatValue(row.Serum_IgG_A450, 3));
            report = report.Replace("$sa450igm$", ReportClass.FormatValue(row.Serum_IgM_A450, 3));
            report = report.Replace("$sumligg$", ReportClass.FormatValue(result.Uml_Serum_IgG, 2));
            report = report.Replace("$sumligm$", ReportClass.FormatValue(result.Uml_Serum_IgM, 2));
            report = report.Replace("$la450igg$", ReportClass.FormatValue(row.Likvor_IgG_A450, 3));
            report = report.Replace("$la450igm$", ReportClass.FormatValue(row.Likvor_IgM_A450, 3));
            report = report.Replace("$lumligg$", ReportClass.FormatValue(result.Uml_Likvor_IgG, 2));
            report = report.Replace("$lumligm$", ReportClass.FormatValue(result.Uml_Likvor_IgM, 2));

            // aiColor is set by each AI_Result call and used for both the verdict and the number
            // that follows it.
            Color aiColor;
            report = report.Replace("$aiiggresult$", ReportClass.FormatValue(ReportClass.AI_Result(result.AI_IgG_BRec, result.Uml_Likvor_IgG, result.Uml_Serum_IgG, result.Q_IgG, result.Qspec_IgG, result.Qlim_IgG, out aiColor), aiColor));
            report = report.Replace("$aiigg$", ReportClass.FormatValue(ReportClass.FormatValue(result.AI_IgG_BRec), aiColor));
            report = report.Replace("$aiigmresult$", ReportClass.FormatValue(ReportClass.AI_Result(result.AI_IgM_BRec, result.Uml_Likvor_IgM, result.Uml_Serum_IgM, result.Q_IgM, result.Qspec_IgM, result.Qlim_IgM, out aiColor), aiColor));
            report = report.Replace("$aiigm$", ReportClass.FormatValue(ReportClass.FormatValue(result.AI_IgM_BRec), aiColor));
            report = report.Replace("$QAlb$", ReportClass.FormatValue(result.Qalb, 2));

            // Overwrites reportPatient.htm in the Personal folder and starts it the same way as
            // the calibration report.
            string outputPath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "reportPatient.htm");
            using (StreamWriter writer = File.CreateText(outputPath))
                writer.Write(report);

            Process process = new Process();
            process.StartInfo = new ProcessStartInfo(outputPath);
            process.Start();
        }

        /// <summary>
        /// Saves the note of the selected patient; with no selection the index access throws and
        /// the empty catch ignores it.
        /// </summary>
        private void buttonSavePatientNotice_Click(object sender, EventArgs e)
        {
            try
            {
                dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)dg_Pacienti.SelectedRows[0].DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
                row.Poznamka = textBoxPatientValues.Text;
                // Only this row is sent to the database, so other pending edits in the dataset
                // stay unsaved.
                pacient_PacientHodnotyTableAdapter.Update(row);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves the note when focus leaves the box, but only if the text differs from the stored
        /// note.
        /// </summary>
        private void textBoxPatientValues_Leave(object sender, EventArgs e)
        {
            try
            {
                dataDataSet.Pacient_PacientHodnotyRow row = ((DataRowView)dg_Pacienti.SelectedRows[0].DataBoundItem).Row as dataDataSet.Pacient_PacientHodnotyRow;
                if (row.Poznamka != textBoxPatientValues.Text)
                    buttonSavePatientNotice_Click(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-applies all control texts when the application language changes.
        /// </summary>
        private void ResourcesMan_NewTranslationEvent(string NewLang)
        {
            ChangeLanguage();
        }

        /// <summary>
        /// Sets every translatable text from resource keys named "Calibrations." plus the control
        /// name; it runs once in the constructor and again on each language change.
        /// </summary>
        public void ChangeLanguage()
        {
            Text = ResourcesMan.GetResource("Calibrations.Title");
            btnSolve.Text = ResourcesMan.GetResource("Calibrations.btnSolve");
            btnSolveIgG.Text = ResourcesMan.GetResource("Calibrations.btnSolveIgG");
            btnSolveIgM.Text = ResourcesMan.GetResource("Calibrations.btnSolveIgM");
            buttonSaveDataToPacient.Text = ResourcesMan.GetResource("Calibrations.buttonSaveDataToPacient");
            buttonSavePatientNotice.Text = ResourcesMan.GetResource("Calibrations.buttonSavePatientNotice");
            cInfoSolved.Text = ResourcesMan.GetResource("Calibrations.cInfoSolved");
            groupBox1.Text = ResourcesMan.GetResource("Calibrations.groupBox1");
            groupBox2.Text = ResourcesMan.GetResource("Calibrations.groupBox2");
            groupBox3.Text = ResourcesMan.GetResource("Calibrations.groupBox3");
            groupBox4.Text = ResourcesMan.GetResource("Calibrations.groupBox4");
            groupBox5.Text = ResourcesMan.GetResource("Calibrations.groupBox5");
            groupBox6.Text = ResourcesMan.GetResource("Calibrations.groupBox6");
            groupBox7.Text = ResourcesMan.GetResource("Calibrations.groupBox7");
            label3.Text = ResourcesMan.GetResource("Calibrations.label3");
            label4.Text = ResourcesMan.GetResource("Calibrations.label4");
            label5.Text = ResourcesMan.GetResource("Calibrations.label5");
            label6.Text = ResourcesMan.GetResource("Calibrations.label6");
            label7.Text = ResourcesMan.GetResource("Calibrations.label7");
            label8.Text = ResourcesMan.GetResource("Calibrations.label8");
            label9.Text = ResourcesMan.GetResource("Calibrations.label9");
            label10.Text = ResourcesMan.GetResource("Calibrations.label10");
            label11.Text = ResourcesMan.GetResource("Calibrations.label11");
            label12.Text = ResourcesMan.GetResource("Calibrations.label12");
            label13.Text = ResourcesMan.GetResource("Calibrations.label13");
            label14.Text = ResourcesMan.GetResource("Calibrations.label14");
            label15.Text = ResourcesMan.GetResource("Calibrations.label15");
            label16.Text = ResourcesMan.GetResource("Calibrations.label16");
            label17.Text = ResourcesMan.GetResource("Calibrations.label17");
            label21.Text = ResourcesMan.GetResource("Calibrations.label21");
            label22.Text = ResourcesMan.GetResource("Calibrations.label22");
            label23.Text = ResourcesMan.GetResource("Calibrations.label23");
            label24.Text = ResourcesMan.GetResource("Calibrations.label24");
            label25.Text = ResourcesMan.GetResource("Calibrations.label25");
            label26.Text = ResourcesMan.GetResource("Calibrations.label26");
            label27.Text = ResourcesMan.GetResource("Calibrations.label27");
            label28.Text = ResourcesMan.GetResource("Calibrations.label28");
            label29.Text = ResourcesMan.GetResource("Calibrations.label29");
            label30.Text = ResourcesMan.GetResource("Calibrations.label30");
            label31.Text = ResourcesMan.GetResource("Calibrations.label31");
            label32.Text = ResourcesMan.GetResource("Calibrations.label32");
            label33.Text = ResourcesMan.GetResource("Calibrations.label33");
            label34.Text = ResourcesMan.GetResource("Calibrations.label34");
            label36.Text = ResourcesMan.GetResource("Calibrations.label36");
            label35.Text = ResourcesMan.GetResource("Calibrations.label35");
            label37.Text = ResourcesMan.GetResource("Calibrations.label37");
            label38.Text = ResourcesMan.GetResource("Calibrations.label38");
            label39.Text = ResourcesMan.GetResource("Calibrations.label39");
            label40.Text = ResourcesMan.GetResource("Calibrations.label40");
            label49.Text = ResourcesMan.GetResource("Calibrations.label49");
            label50.Text = ResourcesMan.GetResource("Calibrations.label50");
            label51.Text = ResourcesMan.GetResource("Calibrations.label51");
            label52.Text = ResourcesMan.GetResource("Calibrations.label52");
            label53.Text = ResourcesMan.GetResource("Calibrations.label53");
            tabPage1.Text = ResourcesMan.GetResource("Calibrations.tabPage1");
            tabPage2.Text = ResourcesMan.GetResource("Calibrations.tabPage2");
            tabPage3.Text = ResourcesMan.GetResource("Calibrations.tabPage3");
            tabPage4.Text = ResourcesMan.GetResource("Calibrations.tabPage4");
            tabPagePatientResult.Text = ResourcesMan.GetResource("Calibrations.tabPagePatientResult");
            tabPagePatientSource.Text = ResourcesMan.GetResource("Calibrations.tabPagePatientSource");
            tbtnAdd.Text = ResourcesMan.GetResource("Calibrations.tbtnAdd");
            tbtnDelete.Text = ResourcesMan.GetResource("Calibrations.tbtnDelete");
            tbtnSave.Text = ResourcesMan.GetResource("Calibrations.tbtnSave");
            toolStripButton1.Text = ResourcesMan.GetResource("Calibrations.toolStripButton1");
            toolStripButton2.Text = ResourcesMan.GetResource("Calibrations.toolStripButton2");
            toolStripButton3.Text = ResourcesMan.GetResource("Calibrations.toolStripButton3");
            toolStripButtonReport.Text = ResourcesMan.GetResource("Calibrations.toolStripButtonReport");
            chkIgGNextDilution.Text = ResourcesMan.GetResource("Calibrations.chkIgGNextDilution");
            chkIgMNextDilution.Text = ResourcesMan.GetResource("Calibrations.chkIgMNextDilution");
            toolStripButtonReportToLIS.Text = ResourcesMan.GetResource("Calibrations.toolStripButtonReportToLIS");
            label54.Text = ResourcesMan.GetResource("Calibrations.label54");
            label55.Text = ResourcesMan.GetResource("Calibrations.label55");
            label56.Text = ResourcesMan.GetResource("Calibrations.label56");
            label57.Text = ResourcesMan.GetResource("Calibrations.label57");
            rCDataGridViewTextBoxColumn.HeaderText = ResourcesMan.GetResource("Calibrations.rCDataGridViewTextBoxColumn");
            jmenoDataGridViewTextBoxColumn.HeaderText = ResourcesMan.GetResource("Calibrations.jmenoDataGridViewTextBoxColumn");
            prijmeniDataGridViewTextBoxColumn.HeaderText = ResourcesMan.GetResource("Calibrations.prijmeniDataGridViewTextBoxColumn");
            dateCreateDataGridViewTextBoxColumn.HeaderText = ResourcesMan.GetResource("Calibrations.dateCreateDataGridViewTextBoxColumn");
            Edit_IgG.Text = ResourcesMan.GetResource("Calibrations.Edit_IgG");
            Edit_IgM.Text = ResourcesMan.GetResource("Calibrations.Edit_IgM");
        }

        /// <summary>
        /// Asks for a password and, if it matches the IgM constant, opens EditKonstanty_List for
        /// TypTable.IgM as a modal dialog; errors are only logged.
        /// </summary>
        private void Edit_IgM_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormHeslo passwordForm = new FormHeslo())
                {
                    if (passwordForm.ShowDialog() != DialogResult.OK)
                        return;
                    // A cancelled password dialog returns silently, while a wrong password gets a
                    // message first.
                    if (passwordForm.ZadaneHeslo != HesloIgM_MD5)
                    {
                        MessageBox.Show(this, ResourcesMan.GetResource("Calibrations.BadPassword"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                // The password dialog is disposed before the editor opens, because the using block
                // around it has already ended.
                using (EditKonstanty_List editor = new EditKonstanty_List(TypTable.IgM))
                {
                    editor.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.WriteException(ex);
            }
        }

        /// <summary>
        /// IgG counterpart of Edit_IgM_Click, checked against the IgG constant and opening the
        /// editor for TypTable.IgG.
        /// </summary>
        private void Edit_IgG_Click(object sender, EventArgs e)
        {
            try
            {
                using (FormHeslo passwordForm = new FormHeslo())
                {
                    if (passwordForm.ShowDialog() != DialogResult.OK)
                        return;
                    if (passwordForm.ZadaneHeslo != HesloIgG_MD5)
                    {
                        MessageBox.Show(this, ResourcesMan.GetResource("Calibrations.BadPassword"), Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                using (EditKonstanty_List editor = new EditKonstanty_List(TypTable.IgG))
                {
                    editor.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                Log.WriteException(ex);
            }
        }

        /// <summary>
        /// Export errors are logged and shown to the user.
        /// </summary>
        private void toolStripButtonReportToLIS_Click(object sender, EventArgs e)
        {
            // The whole dataset goes to the export together with the calibration key; a null krow
            // throws here and ends up in the catch.
            try
            {
                CSV.Export.Write(dataDataSet1, krow.ID_Kalibrace);
            }
            catch (Exception ex)
            {
                Log.WriteException(ex);
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        /// <summary>
        /// Binds the grid straight to the table instead of the designer's bs_Pacienti;
        /// AutoGenerateColumns is off, so the four designer columns stay.
        /// </summary>
        private void UpdateDG()
        {
            dg_Pacienti.DataSource = dataDataSet1.Pacient_PacientHodnoty;
        }

        /// <summary>
        /// Every selection change redraws the patient tabs from the dataset.
        /// </summary>
        private void dg_Pacienti_SelectionChanged(object sender, EventArgs e)
        {
            ShowSelectedPatient(null, null);
        }

        /// <summary>
        /// Unsubscribing matters because the static translation event would otherwise keep
        /// referencing this form and call ChangeLanguage on it after disposal. A new delegate to
        /// the same method and instance compares equal, so it removes the handler added in the
        /// constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            ResourcesMan.NewTranslationEvent -= new ResourcesMan.NewTranslationDelegate(ResourcesMan_NewTranslationEvent);
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree and wires the event handlers. All numeric patient boxes and the
        /// four curve boxes share double_TextChanged, and the data adapters are set to clear their
        /// tables before each fill.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Calibrations3));
            groupBox4 = new GroupBox();
            txtOddeleni = new TextBox();
            label36 = new Label();
            dateTimeOdber = new DateTimePicker();
            label34 = new Label();
            cInfoSolved = new CheckBox();
            tInfoPanel = new TextBox();
            label15 = new Label();
            groupBox3 = new GroupBox();
            label40 = new Label();
            label39 = new Label();
            tSerumIgMA450 = new TextBox();
            label9 = new Label();
            tSerumIgM = new TextBox();
            label10 = new Label();
            tSerumIgGA450 = new TextBox();
            label11 = new Label();
            tSerumIgG = new TextBox();
            label12 = new Label();
            tSerumAlbumin = new TextBox();
            label13 = new Label();
            tSerumCislo = new TextBox();
            label14 = new Label();
            groupBox2 = new GroupBox();
            label38 = new Label();
            label37 = new Label();
            tLikvorIgMA450 = new TextBox();
            label8 = new Label();
            tLikvorIgM = new TextBox();
            label6 = new Label();
            tLikvorIgGA450 = new TextBox();
            label7 = new Label();
            tLikvorIgG = new TextBox();
            label5 = new Label();
            tLikvorAlbumin = new TextBox();
            label4 = new Label();
            tLikvorCislo = new TextBox();
            label3 = new Label();
            buttonSaveDataToPacient = new Button();
            label16 = new Label();
            label17 = new Label();
            numericUpDown1 = new NumericUpDown();
            dateTimePicker1 = new DateTimePicker();
            label18 = new Label();
            toolStrip1 = new ToolStrip();
            tbtnSave = new ToolStripButton();
            tbtnDelete = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButtonReport = new ToolStripButton();
            toolStripButtonReportToLIS = new ToolStripButton();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            panel1 = new Panel();
            dg_Pacienti = new DataGridView();
            toolStrip2 = new ToolStrip();
            tbtnAdd = new ToolStripButton();
            toolStripButton3 = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButton1 = new ToolStripButton();
            tabControlPatientValues = new TabControl();
            tabPagePatientSource = new TabPage();
            groupBox7 = new GroupBox();
            chkIgMNextDilution = new CheckBox();
            chkIgGNextDilution = new CheckBox();
            btnSolve = new Button();
            tabPagePatientResult = new TabPage();
            groupBox6 = new GroupBox();
            label33 = new Label();
            lblQalbValue = new Label();
            txtResultQalb = new TextBox();
            label35 = new Label();
            groupBox5 = new GroupBox();
            label47 = new Label();
            label48 = new Label();
            label52 = new Label();
            label51 = new Label();
            label45 = new Label();
            label46 = new Label();
            label43 = new Label();
            label44 = new Label();
            textBox12 = new TextBox();
            label32 = new Label();
            lblAI_IgM_Result = new Label();
            textBox10 = new TextBox();
            label30 = new Label();
            textBox8 = new TextBox();
            label28 = new Label();
            textBox6 = new TextBox();
            label26 = new Label();
            textBox4 = new TextBox();
            label24 = new Label();
            textBox2 = new TextBox();
            label22 = new Label();
            groupBox1 = new GroupBox();
            label41 = new Label();
            label50 = new Label();
            label49 = new Label();
            label42 = new Label();
            label19 = new Label();
            label20 = new Label();
            label2 = new Label();
            label1 = new Label();
            textBox1 = new TextBox();
            label21 = new Label();
            label23 = new Label();
            lblAI_IgG_Result = new Label();
            textBox3 = new TextBox();
            label25 = new Label();
            textBox5 = new TextBox();
            label27 = new Label();
            textBox11 = new TextBox();
            textBox7 = new TextBox();
            label31 = new Label();
            label29 = new Label();
            textBox9 = new TextBox();
            tabPage4 = new TabPage();
            buttonSavePatientNotice = new Button();
            label53 = new Label();
            textBoxPatientValues = new TextBox();
            tabPage3 = new TabPage();
            label_IgG_Poznamka = new Label();
            Edit_IgG = new Button();
            tb_PKIgG = new TextBox();
            label55 = new Label();
            tb_CUTOFFIgG = new TextBox();
            label54 = new Label();
            btnSolveIgG = new Button();
            tabPage2 = new TabPage();
            label_IgM_Poznamka = new Label();
            Edit_IgM = new Button();
            tb_PKIgM = new TextBox();
            label56 = new Label();
            tb_CUTOFFIgM = new TextBox();
            label57 = new Label();
            btnSolveIgM = new Button();
            errorProvider1 = new ErrorProvider(components);
            imageList1 = new ImageList(components);
            rCDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            jmenoDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            prijmeniDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            dateCreateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            bs_Pacienti = new BindingSource(components);
            dataDataSet1 = new dataDataSet();
            kalibraceTableAdapter = new KalibraceTableAdapter();
            hodnotyVysledekTableAdapter = new HodnotyVysledekTableAdapter();
            pacientTableAdapter = new PacientTableAdapter();
            krivkyIgGTableAdapter = new KrivkyIgGTableAdapter();
            krivkyIgMTableAdapter = new KrivkyIgMTableAdapter();
            krivkyIgGHodnotyTableAdapter = new KrivkyIgGHodnotyTableAdapter();
            krivkyIgMHodnotyTableAdapter = new KrivkyIgMHodnotyTableAdapter();
            reportFullOrderedTableAdapter1 = new ReportFullOrderedTableAdapter();
            pacient_PacientHodnotyTableAdapter = new Pacient_PacientHodnotyTableAdapter();
            ucKrivkaIgG = new ucKrivka();
            ucKrivkaIgM = new ucKrivka();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)numericUpDown1).BeginInit();
            toolStrip1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)dg_Pacienti).BeginInit();
            toolStrip2.SuspendLayout();
            tabControlPatientValues.SuspendLayout();
            tabPagePatientSource.SuspendLayout();
            groupBox7.SuspendLayout();
            tabPagePatientResult.SuspendLayout();
            groupBox6.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox1.SuspendLayout();
            tabPage4.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage2.SuspendLayout();
            ((ISupportInitialize)errorProvider1).BeginInit();
            ((ISupportInitialize)bs_Pacienti).BeginInit();
            ((ISupportInitialize)dataDataSet1).BeginInit();
            SuspendLayout();
            // 
            // groupBox4
            // 
            resources.ApplyResources(groupBox4, "groupBox4");
            groupBox4.Controls.Add(txtOddeleni);
            groupBox4.Controls.Add(label36);
            groupBox4.Controls.Add(dateTimeOdber);
            groupBox4.Controls.Add(label34);
            groupBox4.Controls.Add(cInfoSolved);
            groupBox4.Controls.Add(tInfoPanel);
            groupBox4.Controls.Add(label15);
            groupBox4.Name = "groupBox4";
            groupBox4.TabStop = false;
            resources.ApplyResources(txtOddeleni, "txtOddeleni");
            txtOddeleni.Name = "txtOddeleni";
            resources.ApplyResources(label36, "label36");
            label36.Name = "label36";
            resources.ApplyResources(dateTimeOdber, "dateTimeOdber");
            dateTimeOdber.Name = "dateTimeOdber";
            resources.ApplyResources(label34, "label34");
            label34.Name = "label34";
            resources.ApplyResources(cInfoSolved, "cInfoSolved");
            cInfoSolved.Name = "cInfoSolved";
            cInfoSolved.UseVisualStyleBackColor = true;
            tInfoPanel.BackColor = Color.MistyRose;
            resources.ApplyResources(tInfoPanel, "tInfoPanel");
            tInfoPanel.Name = "tInfoPanel";
            tInfoPanel.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label15, "label15");
            label15.Name = "label15";
            // 
            // groupBox3
            // 
            resources.ApplyResources(groupBox3, "groupBox3");
            groupBox3.Controls.Add(label40);
            groupBox3.Controls.Add(label39);
            groupBox3.Controls.Add(tSerumIgMA450);
            groupBox3.Controls.Add(label9);
            groupBox3.Controls.Add(tSerumIgM);
            groupBox3.Controls.Add(label10);
            groupBox3.Controls.Add(tSerumIgGA450);
            groupBox3.Controls.Add(label11);
            groupBox3.Controls.Add(tSerumIgG);
            groupBox3.Controls.Add(label12);
            groupBox3.Controls.Add(tSerumAlbumin);
            groupBox3.Controls.Add(label13);
            groupBox3.Controls.Add(tSerumCislo);
            groupBox3.Controls.Add(label14);
            groupBox3.Name = "groupBox3";
            groupBox3.TabStop = false;
            resources.ApplyResources(label40, "label40");
            label40.Name = "label40";
            resources.ApplyResources(label39, "label39");
            label39.Name = "label39";
            tSerumIgMA450.BackColor = Color.MistyRose;
            resources.ApplyResources(tSerumIgMA450, "tSerumIgMA450");
            tSerumIgMA450.Name = "tSerumIgMA450";
            tSerumIgMA450.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label9, "label9");
            label9.Name = "label9";
            tSerumIgM.BackColor = Color.MistyRose;
            resources.ApplyResources(tSerumIgM, "tSerumIgM");
            tSerumIgM.Name = "tSerumIgM";
            tSerumIgM.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label10, "label10");
            label10.Name = "label10";
            tSerumIgGA450.BackColor = Color.MistyRose;
            resources.ApplyResources(tSerumIgGA450, "tSerumIgGA450");
            tSerumIgGA450.Name = "tSerumIgGA450";
            tSerumIgGA450.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label11, "label11");
            label11.Name = "label11";
            tSerumIgG.BackColor = Color.MistyRose;
            resources.ApplyResources(tSerumIgG, "tSerumIgG");
            tSerumIgG.Name = "tSerumIgG";
            tSerumIgG.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label12, "label12");
            label12.Name = "label12";
            tSerumAlbumin.BackColor = Color.MistyRose;
            resources.ApplyResources(tSerumAlbumin, "tSerumAlbumin");
            tSerumAlbumin.Name = "tSerumAlbumin";
            tSerumAlbumin.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label13, "label13");
            label13.Name = "label13";
            resources.ApplyResources(tSerumCislo, "tSerumCislo");
            tSerumCislo.Name = "tSerumCislo";
            resources.ApplyResources(label14, "label14");
            label14.Name = "label14";
            // 
            // groupBox2
            // 
            resources.ApplyResources(groupBox2, "groupBox2");
            groupBox2.Controls.Add(label38);
            groupBox2.Controls.Add(label37);
            groupBox2.Controls.Add(tLikvorIgMA450);
            groupBox2.Controls.Add(label8);
            groupBox2.Controls.Add(tLikvorIgM);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(tLikvorIgGA450);
            groupBox2.Controls.Add(label7);
            groupBox2.Controls.Add(tLikvorIgG);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(tLikvorAlbumin);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(tLikvorCislo);
            groupBox2.Controls.Add(label3);
            groupBox2.Name = "groupBox2";
            groupBox2.TabStop = false;
            resources.ApplyResources(label38, "label38");
            label38.Name = "label38";
            resources.ApplyResources(label37, "label37");
            label37.Name = "label37";
            tLikvorIgMA450.BackColor = Color.MistyRose;
            resources.ApplyResources(tLikvorIgMA450, "tLikvorIgMA450");
            tLikvorIgMA450.Name = "tLikvorIgMA450";
            tLikvorIgMA450.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            tLikvorIgM.BackColor = Color.MistyRose;
            resources.ApplyResources(tLikvorIgM, "tLikvorIgM");
            tLikvorIgM.Name = "tLikvorIgM";
            tLikvorIgM.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            tLikvorIgGA450.BackColor = Color.MistyRose;
            resources.ApplyResources(tLikvorIgGA450, "tLikvorIgGA450");
            tLikvorIgGA450.Name = "tLikvorIgGA450";
            tLikvorIgGA450.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            tLikvorIgG.BackColor = Color.MistyRose;
            resources.ApplyResources(tLikvorIgG, "tLikvorIgG");
            tLikvorIgG.Name = "tLikvorIgG";
            tLikvorIgG.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            tLikvorAlbumin.BackColor = Color.MistyRose;
            resources.ApplyResources(tLikvorAlbumin, "tLikvorAlbumin");
            tLikvorAlbumin.Name = "tLikvorAlbumin";
            tLikvorAlbumin.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";
            resources.ApplyResources(tLikvorCislo, "tLikvorCislo");
            tLikvorCislo.Name = "tLikvorCislo";
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // calibration header
            // 
            resources.ApplyResources(buttonSaveDataToPacient, "buttonSaveDataToPacient");
            buttonSaveDataToPacient.Name = "buttonSaveDataToPacient";
            buttonSaveDataToPacient.Click += new EventHandler(buttonSaveDataToPacient_Click);
            resources.ApplyResources(label16, "label16");
            label16.Name = "label16";
            resources.ApplyResources(label17, "label17");
            label17.Name = "label17";
            resources.ApplyResources(numericUpDown1, "numericUpDown1");
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.ValueChanged += new EventHandler(numericUpDown1_ValueChanged);
            resources.ApplyResources(dateTimePicker1, "dateTimePicker1");
            dateTimePicker1.Name = "dateTimePicker1";
            dateTimePicker1.ValueChanged += new EventHandler(dateTimePicker1_ValueChanged);
            resources.ApplyResources(label18, "label18");
            label18.Name = "label18";
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new ToolStripItem[] { tbtnSave, tbtnDelete, toolStripSeparator1, toolStripButtonReport, toolStripButtonReportToLIS });
            resources.ApplyResources(toolStrip1, "toolStrip1");
            toolStrip1.Name = "toolStrip1";
            tbtnSave.Image = Properties.Resources.Save;
            resources.ApplyResources(tbtnSave, "tbtnSave");
            tbtnSave.Name = "tbtnSave";
            tbtnSave.Click += new EventHandler(tbtnSave_Click);
            tbtnDelete.Image = Properties.Resources.delete;
            resources.ApplyResources(tbtnDelete, "tbtnDelete");
            tbtnDelete.Name = "tbtnDelete";
            tbtnDelete.Click += new EventHandler(tbtnDelete_Click);
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            toolStripButtonReport.Image = Properties.Resources.Print;
            resources.ApplyResources(toolStripButtonReport, "toolStripButtonReport");
            toolStripButtonReport.Name = "toolStripButtonReport";
            toolStripButtonReport.Click += new EventHandler(toolStripButtonReport_Click);
            toolStripButtonReportToLIS.Image = Properties.Resources.Save;
            resources.ApplyResources(toolStripButtonReportToLIS, "toolStripButtonReportToLIS");
            toolStripButtonReportToLIS.Name = "toolStripButtonReportToLIS";
            toolStripButtonReportToLIS.Click += new EventHandler(toolStripButtonReportToLIS_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(tabControl1, "tabControl1");
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage3);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabPage1.Controls.Add(panel1);
            tabPage1.Controls.Add(tabControlPatientValues);
            resources.ApplyResources(tabPage1, "tabPage1");
            tabPage1.Name = "tabPage1";
            // 
            // panel1
            // 
            resources.ApplyResources(panel1, "panel1");
            panel1.Controls.Add(dg_Pacienti);
            panel1.Controls.Add(toolStrip2);
            panel1.Name = "panel1";
            // 
            // dg_Pacienti
            // 
            dg_Pacienti.AllowUserToAddRows = false;
            dg_Pacienti.AllowUserToDeleteRows = false;
            dg_Pacienti.AllowUserToOrderColumns = true;
            dg_Pacienti.AllowUserToResizeRows = false;
            resources.ApplyResources(dg_Pacienti, "dg_Pacienti");
            dg_Pacienti.AutoGenerateColumns = false;
            dg_Pacienti.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dg_Pacienti.Columns.AddRange(new DataGridViewColumn[] { rCDataGridViewTextBoxColumn, jmenoDataGridViewTextBoxColumn, prijmeniDataGridViewTextBoxColumn, dateCreateDataGridViewTextBoxColumn });
            dg_Pacienti.DataSource = bs_Pacienti;
            dg_Pacienti.MultiSelect = false;
            dg_Pacienti.Name = "dg_Pacienti";
            dg_Pacienti.ReadOnly = true;
            dg_Pacienti.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dg_Pacienti.SelectionChanged += new EventHandler(dg_Pacienti_SelectionChanged);
            // 
            // toolStrip2
            // 
            toolStrip2.Items.AddRange(new ToolStripItem[] { tbtnAdd, toolStripButton3, toolStripButton2, toolStripSeparator2, toolStripButton1 });
            resources.ApplyResources(toolStrip2, "toolStrip2");
            toolStrip2.Name = "toolStrip2";
            tbtnAdd.Image = Properties.Resources.NewCard;
            resources.ApplyResources(tbtnAdd, "tbtnAdd");
            tbtnAdd.Name = "tbtnAdd";
            tbtnAdd.Click += new EventHandler(btnAddPatient_Click);
            toolStripButton3.Image = Properties.Resources.delete;
            resources.ApplyResources(toolStripButton3, "toolStripButton3");
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Click += new EventHandler(btnRemovePatient_Click);
            toolStripButton2.Image = Properties.Resources.Print;
            resources.ApplyResources(toolStripButton2, "toolStripButton2");
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Click += new EventHandler(btnReport_Click);
            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");
            toolStripButton1.Image = Properties.Resources.Calculator;
            resources.ApplyResources(toolStripButton1, "toolStripButton1");
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Click += new EventHandler(btnSolveAllPatients_Click);
            // 
            // tabControlPatientValues
            // 
            resources.ApplyResources(tabControlPatientValues, "tabControlPatientValues");
            tabControlPatientValues.Controls.Add(tabPagePatientSource);
            tabControlPatientValues.Controls.Add(tabPagePatientResult);
            tabControlPatientValues.Controls.Add(tabPage4);
            tabControlPatientValues.Name = "tabControlPatientValues";
            tabControlPatientValues.SelectedIndex = 0;
            // 
            // tabPagePatientSource
            // 
            tabPagePatientSource.Controls.Add(groupBox7);
            tabPagePatientSource.Controls.Add(groupBox4);
            tabPagePatientSource.Controls.Add(btnSolve);
            tabPagePatientSource.Controls.Add(groupBox2);
            tabPagePatientSource.Controls.Add(buttonSaveDataToPacient);
            tabPagePatientSource.Controls.Add(groupBox3);
            resources.ApplyResources(tabPagePatientSource, "tabPagePatientSource");
            tabPagePatientSource.Name = "tabPagePatientSource";
            groupBox7.Controls.Add(chkIgMNextDilution);
            groupBox7.Controls.Add(chkIgGNextDilution);
            resources.ApplyResources(groupBox7, "groupBox7");
            groupBox7.Name = "groupBox7";
            groupBox7.TabStop = false;
            resources.ApplyResources(chkIgMNextDilution, "chkIgMNextDilution");
            chkIgMNextDilution.Name = "chkIgMNextDilution";
            resources.ApplyResources(chkIgGNextDilution, "chkIgGNextDilution");
            chkIgGNextDilution.Name = "chkIgGNextDilution";
            resources.ApplyResources(btnSolve, "btnSolve");
            btnSolve.Name = "btnSolve";
            btnSolve.Click += new EventHandler(btnSolve_Click);
            // 
            // tabPagePatientResult
            // 
            tabPagePatientResult.Controls.Add(groupBox6);
            tabPagePatientResult.Controls.Add(groupBox5);
            tabPagePatientResult.Controls.Add(groupBox1);
            resources.ApplyResources(tabPagePatientResult, "tabPagePatientResult");
            tabPagePatientResult.Name = "tabPagePatientResult";
            resources.ApplyResources(groupBox6, "groupBox6");
            groupBox6.Controls.Add(label33);
            groupBox6.Controls.Add(lblQalbValue);
            groupBox6.Controls.Add(txtResultQalb);
            groupBox6.Controls.Add(label35);
            groupBox6.Name = "groupBox6";
            groupBox6.TabStop = false;
            resources.ApplyResources(label33, "label33");
            label33.Name = "label33";
            resources.ApplyResources(lblQalbValue, "lblQalbValue");
            lblQalbValue.Name = "lblQalbValue";
            resources.ApplyResources(txtResultQalb, "txtResultQalb");
            txtResultQalb.Name = "txtResultQalb";
            resources.ApplyResources(label35, "label35");
            label35.Name = "label35";
            // 
            // groupBox5
            // 
            resources.ApplyResources(groupBox5, "groupBox5");
            groupBox5.Controls.Add(label47);
            groupBox5.Controls.Add(label48);
            groupBox5.Controls.Add(label52);
            groupBox5.Controls.Add(label51);
            groupBox5.Controls.Add(label45);
            groupBox5.Controls.Add(label46);
            groupBox5.Controls.Add(label43);
            groupBox5.Controls.Add(label44);
            groupBox5.Controls.Add(textBox12);
            groupBox5.Controls.Add(label32);
            groupBox5.Controls.Add(lblAI_IgM_Result);
            groupBox5.Controls.Add(textBox10);
            groupBox5.Controls.Add(label30);
            groupBox5.Controls.Add(textBox8);
            groupBox5.Controls.Add(label28);
            groupBox5.Controls.Add(textBox6);
            groupBox5.Controls.Add(label26);
            groupBox5.Controls.Add(textBox4);
            groupBox5.Controls.Add(label24);
            groupBox5.Controls.Add(textBox2);
            groupBox5.Controls.Add(label22);
            groupBox5.Name = "groupBox5";
            groupBox5.TabStop = false;
            resources.ApplyResources(label47, "label47");
            label47.Name = "label47";
            resources.ApplyResources(label48, "label48");
            label48.Name = "label48";
            resources.ApplyResources(label52, "label52");
            label52.Name = "label52";
            resources.ApplyResources(label51, "label51");
            label51.Name = "label51";
            resources.ApplyResources(label45, "label45");
            label45.Name = "label45";
            resources.ApplyResources(label46, "label46");
            label46.Name = "label46";
            resources.ApplyResources(label43, "label43");
            label43.Name = "label43";
            resources.ApplyResources(label44, "label44");
            label44.Name = "label44";
            resources.ApplyResources(textBox12, "textBox12");
            textBox12.Name = "textBox12";
            resources.ApplyResources(label32, "label32");
            label32.Name = "label32";
            resources.ApplyResources(lblAI_IgM_Result, "lblAI_IgM_Result");
            lblAI_IgM_Result.Name = "lblAI_IgM_Result";
            resources.ApplyResources(textBox10, "textBox10");
            textBox10.Name = "textBox10";
            resources.ApplyResources(label30, "label30");
            label30.Name = "label30";
            resources.ApplyResources(textBox8, "textBox8");
            textBox8.Name = "textBox8";
            resources.ApplyResources(label28, "label28");
            label28.Name = "label28";
            resources.ApplyResources(textBox6, "textBox6");
            textBox6.Name = "textBox6";
            resources.ApplyResources(label26, "label26");
            label26.Name = "label26";
            resources.ApplyResources(textBox4, "textBox4");
            textBox4.Name = "textBox4";
            resources.ApplyResources(label24, "label24");
            label24.Name = "label24";
            resources.ApplyResources(textBox2, "textBox2");
            textBox2.Name = "textBox2";
            resources.ApplyResources(label22, "label22");
            label22.Name = "label22";
            // 
            // groupBox1
            // 
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(label41);
            groupBox1.Controls.Add(label50);
            groupBox1.Controls.Add(label49);
            groupBox1.Controls.Add(label42);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(label23);
            groupBox1.Controls.Add(lblAI_IgG_Result);
            groupBox1.Controls.Add(textBox3);
            groupBox1.Controls.Add(label25);
            groupBox1.Controls.Add(textBox5);
            groupBox1.Controls.Add(label27);
            groupBox1.Controls.Add(textBox11);
            groupBox1.Controls.Add(textBox7);
            groupBox1.Controls.Add(label31);
            groupBox1.Controls.Add(label29);
            groupBox1.Controls.Add(textBox9);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;
            resources.ApplyResources(label41, "label41");
            label41.Name = "label41";
            resources.ApplyResources(label50, "label50");
            label50.Name = "label50";
            resources.ApplyResources(label49, "label49");
            label49.Name = "label49";
            resources.ApplyResources(label42, "label42");
            label42.Name = "label42";
            resources.ApplyResources(label19, "label19");
            label19.Name = "label19";
            resources.ApplyResources(label20, "label20");
            label20.Name = "label20";
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            resources.ApplyResources(textBox1, "textBox1");
            textBox1.Name = "textBox1";
            resources.ApplyResources(label21, "label21");
            label21.Name = "label21";
            resources.ApplyResources(label23, "label23");
            label23.Name = "label23";
            resources.ApplyResources(lblAI_IgG_Result, "lblAI_IgG_Result");
            lblAI_IgG_Result.Name = "lblAI_IgG_Result";
            resources.ApplyResources(textBox3, "textBox3");
            textBox3.Name = "textBox3";
            resources.ApplyResources(label25, "label25");
            label25.Name = "label25";
            resources.ApplyResources(textBox5, "textBox5");
            textBox5.Name = "textBox5";
            resources.ApplyResources(label27, "label27");
            label27.Name = "label27";
            resources.ApplyResources(textBox11, "textBox11");
            textBox11.Name = "textBox11";
            resources.ApplyResources(textBox7, "textBox7");
            textBox7.Name = "textBox7";
            resources.ApplyResources(label31, "label31");
            label31.Name = "label31";
            resources.ApplyResources(label29, "label29");
            label29.Name = "label29";
            resources.ApplyResources(textBox9, "textBox9");
            textBox9.Name = "textBox9";
            // 
            // tabPage4
            // 
            tabPage4.Controls.Add(buttonSavePatientNotice);
            tabPage4.Controls.Add(label53);
            tabPage4.Controls.Add(textBoxPatientValues);
            resources.ApplyResources(tabPage4, "tabPage4");
            tabPage4.Name = "tabPage4";
            resources.ApplyResources(buttonSavePatientNotice, "buttonSavePatientNotice");
            buttonSavePatientNotice.Name = "buttonSavePatientNotice";
            buttonSavePatientNotice.Click += new EventHandler(buttonSavePatientNotice_Click);
            resources.ApplyResources(label53, "label53");
            label53.Name = "label53";
            resources.ApplyResources(textBoxPatientValues, "textBoxPatientValues");
            textBoxPatientValues.Name = "textBoxPatientValues";
            textBoxPatientValues.Leave += new EventHandler(textBoxPatientValues_Leave);
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(label_IgG_Poznamka);
            tabPage3.Controls.Add(Edit_IgG);
            tabPage3.Controls.Add(tb_PKIgG);
            tabPage3.Controls.Add(label55);
            tabPage3.Controls.Add(tb_CUTOFFIgG);
            tabPage3.Controls.Add(label54);
            tabPage3.Controls.Add(btnSolveIgG);
            tabPage3.Controls.Add(ucKrivkaIgG);
            resources.ApplyResources(tabPage3, "tabPage3");
            tabPage3.Name = "tabPage3";
            label_IgG_Poznamka.ForeColor = Color.Red;
            resources.ApplyResources(label_IgG_Poznamka, "label_IgG_Poznamka");
            label_IgG_Poznamka.Name = "label_IgG_Poznamka";
            resources.ApplyResources(Edit_IgG, "Edit_IgG");
            Edit_IgG.Name = "Edit_IgG";
            Edit_IgG.UseVisualStyleBackColor = true;
            Edit_IgG.Click += new EventHandler(Edit_IgG_Click);
            resources.ApplyResources(tb_PKIgG, "tb_PKIgG");
            tb_PKIgG.Name = "tb_PKIgG";
            tb_PKIgG.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label55, "label55");
            label55.Name = "label55";
            resources.ApplyResources(tb_CUTOFFIgG, "tb_CUTOFFIgG");
            tb_CUTOFFIgG.Name = "tb_CUTOFFIgG";
            tb_CUTOFFIgG.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label54, "label54");
            label54.Name = "label54";
            resources.ApplyResources(btnSolveIgG, "btnSolveIgG");
            btnSolveIgG.Name = "btnSolveIgG";
            btnSolveIgG.Click += new EventHandler(btnSolveIgG_Click);
            // 
            // tabPage2
            // 
            tabPage2.Controls.Add(label_IgM_Poznamka);
            tabPage2.Controls.Add(Edit_IgM);
            tabPage2.Controls.Add(tb_PKIgM);
            tabPage2.Controls.Add(label56);
            tabPage2.Controls.Add(tb_CUTOFFIgM);
            tabPage2.Controls.Add(label57);
            tabPage2.Controls.Add(btnSolveIgM);
            tabPage2.Controls.Add(ucKrivkaIgM);
            resources.ApplyResources(tabPage2, "tabPage2");
            tabPage2.Name = "tabPage2";
            label_IgM_Poznamka.ForeColor = Color.Red;
            resources.ApplyResources(label_IgM_Poznamka, "label_IgM_Poznamka");
            label_IgM_Poznamka.Name = "label_IgM_Poznamka";
            resources.ApplyResources(Edit_IgM, "Edit_IgM");
            Edit_IgM.Name = "Edit_IgM";
            Edit_IgM.UseVisualStyleBackColor = true;
            Edit_IgM.Click += new EventHandler(Edit_IgM_Click);
            resources.ApplyResources(tb_PKIgM, "tb_PKIgM");
            tb_PKIgM.Name = "tb_PKIgM";
            tb_PKIgM.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label56, "label56");
            label56.Name = "label56";
            resources.ApplyResources(tb_CUTOFFIgM, "tb_CUTOFFIgM");
            tb_CUTOFFIgM.Name = "tb_CUTOFFIgM";
            tb_CUTOFFIgM.TextChanged += new EventHandler(double_TextChanged);
            resources.ApplyResources(label57, "label57");
            label57.Name = "label57";
            resources.ApplyResources(btnSolveIgM, "btnSolveIgM");
            btnSolveIgM.Name = "btnSolveIgM";
            btnSolveIgM.Click += new EventHandler(btnSolveIgM_Click);
            // 
            // errorProvider1, imageList1
            // 
            errorProvider1.ContainerControl = this;
            imageList1.ColorDepth = ColorDepth.Depth8Bit;
            resources.ApplyResources(imageList1, "imageList1");
            imageList1.TransparentColor = Color.Transparent;
            // 
            // grid columns
            // 
            rCDataGridViewTextBoxColumn.DataPropertyName = "RC";
            resources.ApplyResources(rCDataGridViewTextBoxColumn, "rCDataGridViewTextBoxColumn");
            rCDataGridViewTextBoxColumn.Name = "rCDataGridViewTextBoxColumn";
            rCDataGridViewTextBoxColumn.ReadOnly = true;
            jmenoDataGridViewTextBoxColumn.DataPropertyName = "Jmeno";
            resources.ApplyResources(jmenoDataGridViewTextBoxColumn, "jmenoDataGridViewTextBoxColumn");
            jmenoDataGridViewTextBoxColumn.Name = "jmenoDataGridViewTextBoxColumn";
            jmenoDataGridViewTextBoxColumn.ReadOnly = true;
            prijmeniDataGridViewTextBoxColumn.DataPropertyName = "Prijmeni";
            resources.ApplyResources(prijmeniDataGridViewTextBoxColumn, "prijmeniDataGridViewTextBoxColumn");
            prijmeniDataGridViewTextBoxColumn.Name = "prijmeniDataGridViewTextBoxColumn";
            prijmeniDataGridViewTextBoxColumn.ReadOnly = true;
            dateCreateDataGridViewTextBoxColumn.DataPropertyName = "DateCreate";
            resources.ApplyResources(dateCreateDataGridViewTextBoxColumn, "dateCreateDataGridViewTextBoxColumn");
            dateCreateDataGridViewTextBoxColumn.Name = "dateCreateDataGridViewTextBoxColumn";
            dateCreateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // data
            // 
            bs_Pacienti.DataMember = "Pacient_PacientHodnoty";
            bs_Pacienti.DataSource = dataDataSet1;
            dataDataSet1.DataSetName = "dataDataSet";
            dataDataSet1.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            kalibraceTableAdapter.ClearBeforeFill = true;
            hodnotyVysledekTableAdapter.ClearBeforeFill = true;
            pacientTableAdapter.ClearBeforeFill = true;
            krivkyIgGTableAdapter.ClearBeforeFill = true;
            krivkyIgMTableAdapter.ClearBeforeFill = true;
            krivkyIgGHodnotyTableAdapter.ClearBeforeFill = true;
            krivkyIgMHodnotyTableAdapter.ClearBeforeFill = true;
            reportFullOrderedTableAdapter1.ClearBeforeFill = true;
            pacient_PacientHodnotyTableAdapter.ClearBeforeFill = true;
            // 
            // curves
            // 
            resources.ApplyResources(ucKrivkaIgG, "ucKrivkaIgG");
            ucKrivkaIgG.BorderStyle = BorderStyle.FixedSingle;
            ucKrivkaIgG.Deviation = 0d;
            ucKrivkaIgG.Logaritmic = true;
            ucKrivkaIgG.Name = "ucKrivkaIgG";
            ucKrivkaIgG.Presnost = 0d;
            ucKrivkaIgG.R2 = 0d;
            ucKrivkaIgG.TabStop = false;
            resources.ApplyResources(ucKrivkaIgM, "ucKrivkaIgM");
            ucKrivkaIgM.BorderStyle = BorderStyle.FixedSingle;
            ucKrivkaIgM.Deviation = 0d;
            ucKrivkaIgM.Logaritmic = true;
            ucKrivkaIgM.Name = "ucKrivkaIgM";
            ucKrivkaIgM.Presnost = 0d;
            ucKrivkaIgM.R2 = 0d;
            ucKrivkaIgM.TabStop = false;
            // 
            // Calibrations3
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tabControl1);
            Controls.Add(toolStrip1);
            Controls.Add(label18);
            Controls.Add(dateTimePicker1);
            Controls.Add(numericUpDown1);
            Controls.Add(label17);
            Controls.Add(label16);
            DoubleBuffered = true;
            Name = "Calibrations3";
            FormClosing += new FormClosingEventHandler(Calibrations3_FormClosing);
            Load += new EventHandler(Calibrations3_Load);
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)numericUpDown1).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)dg_Pacienti).EndInit();
            toolStrip2.ResumeLayout(false);
            toolStrip2.PerformLayout();
            tabControlPatientValues.ResumeLayout(false);
            tabPagePatientSource.ResumeLayout(false);
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            tabPagePatientResult.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox5.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabPage4.ResumeLayout(false);
            tabPage4.PerformLayout();
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            ((ISupportInitialize)errorProvider1).EndInit();
            ((ISupportInitialize)bs_Pacienti).EndInit();
            ((ISupportInitialize)dataDataSet1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
