/*
 * Checks the typed dataset's table adapters against a database file that is deleted before every
 * test, so identity values start at 1. The tests cover three things: patient values round-trip
 * through their adapter, constant sets are selected by two readings, and MaxID handles an empty
 * table.
 */
using System;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using Xunit;

namespace Borelii.Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so each test starts on a new database.
        /// </summary>
        public DataLayerTests()
        {
            TestSupport.FreshDatabase();
        }

        [Fact]
        public void PatientValuesWriteOnlyValuesAndNaNReadsBackAsNaN()
        {
            dataDataSet data = new dataDataSet();
            dataDataSet.KalibraceRow calibration = data.Kalibrace.AddKalibraceRow(new DateTime(2026, 3, 1), 5);
            new KalibraceTableAdapter().Update(calibration);
            Assert.Equal(1, calibration.ID_Kalibrace);

            dataDataSet.PacientRow patient = data.Pacient.NewPacientRow();
            patient.RC = "800101/1234";
            patient.Jmeno = "Jan";
            patient.Prijmeni = "Novak";
            patient.DateCreate = new DateTime(2026, 1, 2);
            data.Pacient.Rows.Add(patient);
            new PacientTableAdapter().Update(data.Pacient);
            Assert.Equal(1, patient.ID_Pacient);

            Pacient_PacientHodnotyTableAdapter adapter = new Pacient_PacientHodnotyTableAdapter();
            // The patient columns in this row are given as "ignored" and today's date, yet they
            // read back as Novak and 2 January. The adapter therefore writes only value columns,
            // and the patient data comes from the Pacient record. NaN readings must come back as
            // NaN.
            data.Pacient_PacientHodnoty.AddPacient_PacientHodnotyRow(patient.ID_Pacient, calibration, new DateTime(2026, 3, 1), "NEU", 0d, false,
                "mg/l", "L1", double.NaN, 12.3, double.NaN, double.NaN, double.NaN,
                "g/l", "S1", double.NaN, double.NaN, double.NaN, double.NaN, double.NaN, false, true, "", "ignored", "ignored", "ignored", DateTime.Today);
            adapter.Update(data);

            dataDataSet reloaded = new dataDataSet();
            adapter.FillByKalibrace(reloaded.Pacient_PacientHodnoty, calibration.ID_Kalibrace);
            dataDataSet.Pacient_PacientHodnotyRow row = reloaded.Pacient_PacientHodnoty.FindByID_PacientID_Kalibrace(1, 1);
            Assert.True(double.IsNaN(row.Likvor_Albumin));
            Assert.Equal(12.3, row.Likvor_IgG);
            Assert.True(row.Dilution_IgM);
            Assert.Equal("Novak", row.Prijmeni);
            Assert.Equal(new DateTime(2026, 1, 2), row.DateCreate);

            row.Serum_IgG = 8.25;
            adapter.Update(row);
            // Refilling the same table must still give one row, keyed by patient and calibration,
            // that carries the new Serum_IgG.
            adapter.FillByKalibrace(reloaded.Pacient_PacientHodnoty, calibration.ID_Kalibrace);
            Assert.Equal(8.25, reloaded.Pacient_PacientHodnoty[0].Serum_IgG);
            Assert.Equal(1, reloaded.Pacient_PacientHodnoty.Count);
        }

        [Fact]
        public void ConstantsMatchWhenBothReadingsLieInTheirRanges()
        {
            KrivkyIgGKonstantyTableAdapter adapter = new KrivkyIgGKonstantyTableAdapter();
            dataDataSet data = new dataDataSet();
            // After the null ID come three coefficients, then low and high bounds for the first
            // and second reading, inclusive at both ends. So 0.4/1.5 fits only row 1, 0.5/2.0 fits
            // both, 2.5 is above both second ranges, and 0.8 is above both first ranges.
            data.KrivkyIgGKonstanty.Rows.Add(null, 1d, 2d, 3d, 0.3, 0.5, 1.0, 2.0);
            data.KrivkyIgGKonstanty.Rows.Add(null, 4d, 5d, 6d, 0.5, 0.7, 1.0, 2.0);
            adapter.Update(data.KrivkyIgGKonstanty);

            dataDataSet.KrivkyIgGKonstantyDataTable found = new dataDataSet.KrivkyIgGKonstantyDataTable();
            Assert.Equal(1, adapter.FillByPodminky(found, 0.4, 0.4, 1.5, 1.5));
            Assert.Equal(3d, found[0].KoefC);
            Assert.Equal(2, adapter.FillByPodminky(found, 0.5, 0.5, 2.0, 2.0));
            Assert.Equal(0, adapter.FillByPodminky(found, 0.4, 0.4, 2.5, 2.5));
            Assert.Equal(0, adapter.FillByPodminky(found, 0.8, 0.8, 1.5, 1.5));
        }

        [Fact]
        public void MaxIDIsNullOnAnEmptyTable()
        {
            KrivkyIgMHodnotyTableAdapter adapter = new KrivkyIgMHodnotyTableAdapter();
            // MaxID returns null rather than zero when the table is empty; after a row with the
            // explicit ID 7 is inserted, it returns 7.
            Assert.Null(adapter.MaxID());

            dataDataSet data = new dataDataSet();
            dataDataSet.KalibraceRow calibration = data.Kalibrace.AddKalibraceRow(DateTime.Today, 0);
            data.KrivkyIgMHodnoty.AddKrivkyIgMHodnotyRow(7, 0.1, 0.2, 0.3, calibration, 0d, 0d);
            adapter.Update(data);
            Assert.Equal(7, adapter.MaxID());
        }
    }
}
