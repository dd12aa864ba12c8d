using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using Borelii.Kalibrace;
using Xunit;

namespace Borelii.Tests
{
    public class CalibrationJobTests : IDisposable
    {
        private readonly Calibrations3 form;

        public CalibrationJobTests()
        {
            TestSupport.FreshDatabase();
            dataDataSet.KalibraceRow row = new dataDataSet().Kalibrace.AddKalibraceRow(new DateTime(2026, 3, 1), 10);
            new KalibraceTableAdapter().Update(row);
            form = new Calibrations3 { CalibrationID = row.ID_Kalibrace };
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            if (!form.IsDisposed)
                form.Close();
        }

        private T F<T>(string name)
        {
            return TestSupport.Field<T>(form, name);
        }

        /// <summary>
        /// Adds a patient through the Patients dialog: a listed one is picked, a new one is typed
        /// in and added first.
        /// </summary>
        private void AddPatient(string rc, string jmeno, string prijmeni)
        {
            TestSupport.Answer("Patients", dialog =>
            {
                DataGridView grid = (DataGridView)dialog.Controls["dataGridView1"];
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(g => rc.Equals(((DataRowView)g.DataBoundItem)["RC"]));
                if (row == null)
                {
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
            F<ToolStripButton>("tbtnAdd").PerformClick();
        }

        [Fact]
        public void AddPatientAssignsItOnceOnly()
        {
            AddPatient("800101/1234", "Jan", "Novak");
            DataGridView grid = F<DataGridView>("dg_Pacienti");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal("Novak", grid.Rows[0].Cells[2].Value);

            Func<string> message = TestSupport.AnswerMessage(DialogResult.OK);
            AddPatient("800101/1234", "Jan", "Novak");
            Assert.Contains("already assigned", message());
            Assert.Equal(1, grid.Rows.Count);

            dataDataSet data = new dataDataSet();
            new Pacient_PacientHodnotyTableAdapter().FillByKalibrace(data.Pacient_PacientHodnoty, form.CalibrationID);
            Assert.Equal("800101/1234", data.Pacient_PacientHodnoty[0].RC);
            Assert.True(double.IsNaN(data.Pacient_PacientHodnoty[0].Likvor_IgG));
        }
    }
}
