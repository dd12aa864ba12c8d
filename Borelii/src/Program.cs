/*
 * Entry point that picks the calibration to open, either from the first argument or by inserting a
 * new one dated today. It then runs the Calibrations3 form on it.
 */
using System;
using System.Windows.Forms;
using Alvovik.Logging;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;
using Borelii.Kalibrace;

namespace Borelii
{
    static class Program
    {
        /// <summary>
        /// Borelii.exe [calibration id]: opens that calibration, or a new one dated today.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            int id;
            // int.Parse throws on a non-numeric argument, before any handler is attached.
            if (args.Length > 0)
                id = int.Parse(args[0]);
            else
            {
                dataDataSet.KalibraceRow row = new dataDataSet().Kalibrace.AddKalibraceRow(DateTime.Today, 0);
                new KalibraceTableAdapter().Update(row);
                // Read after Update, so the id is whatever the insert left in the row.
                id = row.ID_Kalibrace;
            }
            // Registered before Run, so unhandled UI-thread exceptions are logged and shown
            // instead of ending the program.
            Application.ThreadException += (sender, e) =>
            {
                Log.WriteException(e.Exception);
                MessageBox.Show(e.Exception.Message, e.Exception.Source);
            };
            Application.Run(new Calibrations3 { CalibrationID = id });
        }
    }
}
