/*
 * Exports the results of one calibration to a CSV file the user picks. Write shows a save dialog
 * that starts in the last used folder, opens the chosen file and hands a writer to WriteToFile,
 * then stores the folder back in Settings. WriteToFile writes an optional header line, then one
 * line per patient of the calibration, which toCSV builds from a patient-values row and a result
 * row of the dataset. The FormatValue overloads turn each value into one field. Settings supplies
 * the quote character, the separator and whether a header is written.
 */
using System;
using System.Linq;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using System.Drawing;
using System.IO;

namespace Borelii.CSV
{
    public class Export
    {
        /// <summary>
        /// Zapise data do CSV souboru!
        /// </summary>
        /// <param name="ds">Dataset data</param>
        /// <param name="ID_Kalibrace">Kalibrace pro kterou chci exportovat</param>
        public static void Write(dataDataSet ds, int ID_Kalibrace)
        {
            StreamWriter StreamWriter1;
            // The dialog proposes a fixed file name and lists csv files first, since FilterIndex
            // counts from 1.
            System.Windows.Forms.SaveFileDialog SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            SaveFileDialog1.FileName = "ReportToLIS.csv";
            SaveFileDialog1.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
            SaveFileDialog1.FilterIndex = 1;
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so choosing a folder here does not change relative paths used elsewhere.
            SaveFileDialog1.RestoreDirectory = true;

            SaveFileDialog1.InitialDirectory = Settings.ExportCSV_LastPath;

            // Cancelling writes nothing and leaves the stored folder unchanged.
            if (SaveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // OpenFile creates or truncates the chosen file, so an existing file is
                // overwritten, not appended to.
                if ((StreamWriter1 = new System.IO.StreamWriter(SaveFileDialog1.OpenFile())) != null)
                {
                    WriteToFile(StreamWriter1, ds, ID_Kalibrace);
                    // Closing the writer flushes its buffered text and also closes the stream from
                    // OpenFile; without it the last lines may never reach the disk.
                    if (StreamWriter1 != null) StreamWriter1.Close(); StreamWriter1 = null;
                }
                // The folder is remembered only when the rows were written; an error in WriteToFile
                // goes on to the caller.
                Settings.ExportCSV_LastPath = Path.GetDirectoryName(SaveFileDialog1.FileName);
                // Saves the settings, so the new folder is used by the next export.
                Settings.Update();
            }
        }

        /// <summary>
        /// Zapise data do streamu!
        /// </summary>
        /// <param name="sw">Stream, do ktereho se zapisuje!</param>
        /// <param name="ds">Dataset s daty</param>
        /// <param name="ID">Kalibrace, jejiz data exportujeme!</param>
        private static void WriteToFile(StreamWriter sw, dataDataSet ds, int ID)
        {
            // Any exception ends the export and goes on to the caller, which shows it.
            // The header holds 26 columns in the same order as the fields built in toCSV;
            // adding or moving a column means changing both lists.
            if (Settings.ExportCSV_Hlavicku)
            {
                string[] header = new string[] { 
                    Settings.ExportCSV_Uvozovky + "Patient" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Name" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Native No." + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Ward" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "CSF No." + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Serum No." + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Sample collection" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "mg/l CSF Albumin" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "mg/l CSF IgG" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "mg/l CSF IgM" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "g/l Serum Albumin" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "g/l Serum IgG" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "g/l Serum IgM" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Extinction CSFIgG" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Extinction CSF IgM" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Extinction Serum IgG" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Extinction Serum IgM" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Arbitrary units CSF IgG" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Arbitrary units CSF IgM" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Arbitrary units Serum IgG" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Arbitrary units Serum IgM" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "QAlb * 10-3" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "AI(IgG)" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Intrathecal synthesis IgG" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "AI(IgM)" + Settings.ExportCSV_Uvozovky,
                    Settings.ExportCSV_Uvozovky + "Intrathecal synthesis IgM" + Settings.ExportCSV_Uvozovky
                };

                // With the separator ";" and the quote '"' the header starts as "Patient";"Name";…
                sw.WriteLine(string.Join(Settings.ExportCSV_Separator, header));
            }

            // The adapter selects which patients are written and in what order; the values
            // themselves are taken from ds.
            ReportFullOrderedTableAdapter rfot = new ReportFullOrderedTableAdapter();
            foreach (dataDataSet.ReportFullOrderedRow r in rfot.GetDataByKalibrace(ID).Rows)
            {
                // The patient-values row is looked up in the dataset by patient and calibration.
                // If ds lacks it, or lacks the result row below, the patient is skipped with no
                // message. The file can therefore have fewer lines than the query returns.
                dataDataSet.Pacient_PacientHodnotyRow phrow = ds.Pacient_PacientHodnoty.FindByID_PacientID_Kalibrace(r.ID_Pacient, r.ID_Kalibrace);
                if (phrow == null) continue;
                dataDataSet.HodnotyVysledekRow hvrow = ds.HodnotyVysledek.FindByID_PacientID_Kalibrace(phrow.ID_Pacient, phrow.ID_Kalibrace);
                if (hvrow == null) continue;

                sw.WriteLine(toCSV(phrow, hvrow));

            }
        }

        /// <summary>
        /// Zpravuje radek ze zadaneho Pacientskeho vrsku a Hodnotoveho vrsku
        /// </summary>
        /// <param name="phrow">Pacientsky radek</param>
        /// <param name="hvrow">Hodnotovy radek</param>
        /// <returns>Radek vhodny do CSV souboru</returns>
        private static string toCSV(dataDataSet.Pacient_PacientHodnotyRow phrow, dataDataSet.HodnotyVysledekRow hvrow)
        {
            Color c;
            // AI_Result returns the antibody index result as text, plus a colour through the out
            // parameter. The colour is not used in this export; the second call simply overwrites
            // it.
            string AI_IgG = Borelii.Kalibrace.ReportClass.AI_Result(
                                    hvrow.AI_IgG_BRec, hvrow.Uml_Likvor_IgG, hvrow.Uml_Serum_IgG, hvrow.Q_IgG, hvrow.Qspec_IgG, hvrow.Qlim_IgG, out c
                                );
         
            string AI_IgM = Borelii.Kalibrace.ReportClass.AI_Result(
                                    hvrow.AI_IgM_BRec, hvrow.Uml_Likvor_IgM, hvrow.Uml_Serum_IgM, hvrow.Q_IgM, hvrow.Qspec_IgM, hvrow.Qlim_IgM, out c
                                );

            // Text fields go through the string overload and are quoted; plain numbers use two
            // decimals; the four extinction (A450) values use three.
            string[] row = new string[] { 
                FormatValue(phrow.Prijmeni),
                FormatValue(phrow.Jmeno),
                FormatValue(phrow.RC),
                FormatValue(phrow.Oddeleni),
                FormatValue(phrow.Likvor_Cislo),
                FormatValue(phrow.Serum_Cislo),
                FormatValue(phrow.Odber),
                FormatValue(phrow.Likvor_Albumin),
                FormatValue(phrow.Likvor_IgG),
                FormatValue(phrow.Likvor_IgM),
                FormatValue(phrow.Serum_Albumin),
                FormatValue(phrow.Serum_IgG),
                FormatValue(phrow.Serum_IgM),
                FormatValue(phrow.Likvor_IgG_A450, 3),
                FormatValue(phrow.Likvor_IgM_A450, 3),
                FormatValue(phrow.Serum_IgG_A450, 3),
                FormatValue(phrow.Serum_IgM_A450, 3),
                FormatValue(hvrow.Uml_Likvor_IgG),
                FormatValue(hvrow.Uml_Likvor_IgM),
                FormatValue(hvrow.Uml_Serum_IgG),
                FormatValue(hvrow.Uml_Serum_IgM),
                FormatValue(hvrow.Qalb),
                FormatValue(FormatValue(hvrow.AI_IgG_BRec)),
                FormatValue(AI_IgG),
                FormatValue(FormatValue(hvrow.AI_IgM_BRec)),
                FormatValue(AI_IgM)

            };

            // A quote character inside a value is doubled, so a quoted name keeps its separators
            // and quotes inside its field.
            return string.Join(Settings.ExportCSV_Separator, row);
        }

        /// <summary>
        /// Naformatuje cislo na dve desetinna mista
        /// </summary>
        /// <param name="val">Double hodnota</param>
        /// <returns>Formatovane cislo</returns>
        private static string FormatValue(double val)
        {
            // NaN and infinities, such as a ratio divided by zero, become an empty field rather
            // than "NaN" or "∞".
            if (double.IsNaN(val)) return string.Empty;
            if (double.IsInfinity(val)) return string.Empty;
            // Invariant culture always gives "." as the decimal point, whatever the regional
            // settings, so 3.14159 is written as 3.14.
            return val.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Preformatuje pomoci uvozovek
        /// </summary>
        /// <param name="val">String Hodnota</param>
        /// <returns>Formatovana pomoci uvozovek</returns>
        private static string FormatValue(string val)
        {
            // Null and empty strings become an empty field with no quotes around it.
            if (string.IsNullOrEmpty(val)) return string.Empty;
            string q = Settings.ExportCSV_Uvozovky;
            // With q = '"', the value a"b is written as "a""b". With an empty quote setting, the
            // value is written unchanged and unquoted.
            return q + (q.Length == 0 ? val : val.Replace(q, q + q)) + q;
        }

        /// <summary>
        /// Naformatuje datum
        /// </summary>
        /// <param name="val">Datum Hodnota</param>
        /// <returns>Formatovane datum</returns>
        private static string FormatValue(DateTime val)
        {
            // The short date pattern of the invariant culture writes month/day/four-digit year,
            // whatever the regional settings.
            return val.ToString("d", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same as the two-decimal overload, but with a chosen number of decimals: precision 3
        /// builds "0.000", so 0.12345 becomes 0.123.
        /// </summary>
        private static string FormatValue(double val, int precision)
        {
            if (double.IsNaN(val)) return string.Empty;
            if (double.IsInfinity(val)) return string.Empty;
            string pr = "";
            // Builds one "0" for each decimal place requested.
            for (int i = 0; i < precision; i++)
            {
                pr += "0";
            }
            return val.ToString("0." + pr, System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
