/*
 * Moves rows between the typed tables of dataDataSet and the SQLite file, with one adapter class
 * per table. TableAdapterBase holds the table name, the key columns and the written columns; the
 * subclasses add only their SELECT filters and pass them to FillWhere or FillBy, which read rows
 * into the DataTable with LoadDataRow. Update goes the other way: it turns each added, modified or
 * deleted row into an INSERT, UPDATE or DELETE built from those column lists, runs them all in one
 * transaction and then accepts the changes. No connection is kept between calls; Open gives each
 * call a fresh one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using Mono.Data.Sqlite;

namespace Borelii.Databaze.dataDataSetTableAdapters
{
    /// <summary>
    /// Common part of the table adapters. Each call opens its own connection to the SQLite file
    /// beside the program, which is created from schema.sql when it is absent. Values go in as
    /// parameters @p0, @p1, ...; SQLite keeps a NaN as NULL, and Fill turns NULL in a double column
    /// back into NaN.
    /// </summary>
    public abstract class TableAdapterBase
    {
        /// <summary>
        /// The table name goes into the SQL as it stands and also finds the DataTable in
        /// Update(dataDataSet), so it must match both the database table and the DataTable name.
        /// </summary>
        private readonly string table;
        /// <summary>
        /// Key columns, used in the WHERE of UPDATE and DELETE and, unless identity is set, written
        /// on INSERT.
        /// </summary>
        private readonly string[] keys;
        private readonly string[] columns;
        /// <summary>
        /// When true, keys holds one column that INSERT leaves out; the id comes back from
        /// last_insert_rowid.
        /// </summary>
        private readonly bool identity;

        /// <param name="table">Database table, named as in dataDataSet.</param>
        /// <param name="key">Key columns, comma-separated.</param>
        /// <param name="identity">The single key is numbered by the database on insert.</param>
        /// <param name="columns">The other columns that Update writes, comma-separated.</param>
        protected TableAdapterBase(string table, string key, bool identity, string columns)
        {
            this.table = table;
            this.keys = key.Split(',');
            this.identity = identity;
            this.columns = columns.Split(',');
            // Fill calls clear the table first unless a caller sets this to false, in which case
            // loaded rows are merged by key.
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        internal static SqliteConnection Open()
        {
            string dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string path = Path.Combine(dir, "Borelii.db");
            // Checked before connection.Open, because opening the connection creates a missing
            // file and the check would then always find it.
            bool create = !File.Exists(path);
            SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3");
            connection.Open();
            // schema.sql must hold the statements that create every table; it runs once, on the
            // connection that created the file.
            if (create)
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(dir, "schema.sql")), connection))
                    command.ExecuteNonQuery();
            return connection;
        }

        private static SqliteCommand Command(SqliteConnection connection, string sql, IList<object> args)
        {
            SqliteCommand command = new SqliteCommand(sql, connection);
            for (int i = 0; i < args.Count; i++)
                command.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>
        /// Loads the rows of a query into the table, matching columns by name and rows by key.
        /// </summary>
        protected int FillBy(DataTable dataTable, string sql, params object[] args)
        {
            // With ClearBeforeFill false, LoadDataRow overwrites rows whose key is already present
            // and appends the others; in a table without a key every row is appended.
            if (ClearBeforeFill)
                dataTable.Clear();
            int count = 0;
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, sql, args))
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Sized by the DataTable, not the reader: columns the query does not return
                    // stay null, and LoadDataRow gives them the column default.
                    object[] values = new object[dataTable.Columns.Count];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns are matched by name, so the order of the SELECT columns does not
                        // matter and result columns unknown to the table are skipped.
                        DataColumn column = dataTable.Columns[reader.GetName(i)];
                        if (column == null)
                            continue;
                        object value = reader.GetValue(i);
                        // Only double columns get NaN for NULL: a NULL Likvor_IgG reads as NaN,
                        // while a NULL text or date stays DBNull.
                        if (value == DBNull.Value && column.DataType == typeof(double))
                            value = double.NaN;
                        values[column.Ordinal] = value;
                    }
                    // The true argument leaves loaded rows Unchanged, so only later edits reach
                    // Update.
                    dataTable.LoadDataRow(values, true);
                    count++;
                }
            }
            return count;
        }

        protected int FillWhere(DataTable dataTable, string clause, params object[] args)
        {
            // The clause follows the table name after a space: "" reads all rows, "ORDER BY ..."
            // sorts them, and "WHERE ... = @p0" filters on the first argument.
            return FillBy(dataTable, "SELECT * FROM " + table + " " + clause, args);
        }

        protected int? MaxOf(string column)
        {
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = Command(connection, "SELECT MAX(" + column + ") FROM " + table, new object[0]))
            {
                object value = command.ExecuteScalar();
                // MAX over an empty table is NULL, which gives null; any other value is converted
                // with Convert.ToInt32.
                return value == null || value == DBNull.Value ? (int?)null : Convert.ToInt32(value);
            }
        }

        public int Update(dataDataSet dataSet)
        {
            return Update(dataSet.Tables[table]);
        }

        public int Update(DataTable dataTable)
        {
            // Picks rows that are added, modified or deleted and leaves out unchanged ones.
            return Update(dataTable.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted));
        }

        public int Update(DataRow dataRow)
        {
            return Update(new DataRow[] { dataRow });
        }

        /// <summary>
        /// Writes deleted rows first, then inserted and changed ones, in one transaction, and
        /// accepts the changes. An inserted row with an identity key gets the id the database gave.
        /// </summary>
        public int Update(DataRow[] dataRows)
        {
            // Deletes go first, so a key that is removed and added again in the same call is
            // already free when the INSERT runs.
            List<DataRow> rows = new List<DataRow>(Array.FindAll(dataRows, r => r.RowState == DataRowState.Deleted));
            rows.AddRange(Array.FindAll(dataRows, r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified));
            // Example: keys ID_Pacient and ID_Kalibrace give " WHERE ID_Pacient = @kID_Pacient AND
            // ID_Kalibrace = @kID_Kalibrace"; the @k prefix keeps these apart from the @column
            // parameters of SET.
            string where = " WHERE " + string.Join(" AND ", Array.ConvertAll(keys, k => k + " = @k" + k));
            List<string> written = new List<string>(columns);
            // An auto-numbered key is chosen by the database, so it is left out; otherwise the
            // keys lead the list, e.g. KrivkyIgG writes ID, X, Y, ID_Kalibrace, Typ.
            if (!identity)
                written.InsertRange(0, keys);

            using (SqliteConnection connection = Open())
            using (SqliteTransaction transaction = connection.BeginTransaction())
            {
                foreach (DataRow row in rows)
                {
                    string sql;
                    if (row.RowState == DataRowState.Deleted)
                        sql = "DELETE FROM " + table + where;
                    else if (row.RowState == DataRowState.Added)
                        sql = "INSERT INTO " + table + " (" + string.Join(", ", written) + ") VALUES (" + string.Join(", ", written.ConvertAll(c => "@" + c)) + ")";
                    else
                        sql = "UPDATE " + table + " SET " + string.Join(", ", written.ConvertAll(c => c + " = @" + c)) + where;

                    using (SqliteCommand command = new SqliteCommand(sql, connection, transaction))
                    {
                        // Keys use the Original version: a deleted row has no current values, and
                        // a modified row whose key was changed must still find the stored row.
                        if (row.RowState != DataRowState.Added)
                            foreach (string key in keys)
                                command.Parameters.AddWithValue("@k" + key, row[key, DataRowVersion.Original]);
                        if (row.RowState != DataRowState.Deleted)
                            foreach (string column in written)
                                command.Parameters.AddWithValue("@" + column, row[column]);
                        command.ExecuteNonQuery();
                    }
                    // Read on the same connection and transaction right after the INSERT, so it
                    // gives this row's id, which replaces the negative number the DataTable
                    // assigned.
                    if (identity && row.RowState == DataRowState.Added)
                        using (SqliteCommand command = new SqliteCommand("SELECT last_insert_rowid()", connection, transaction))
                            row[keys[0]] = Convert.ToInt32(command.ExecuteScalar());
                }
                // If any statement throws, the transaction is disposed without a commit and rolled
                // back, and no row is accepted, so the rows keep their states.
                transaction.Commit();
            }
            // Runs only after Commit: deleted rows leave the table and the rest become Unchanged.
            foreach (DataRow row in rows)
                row.AcceptChanges();
            // Counts the rows that were sent, not the rows the database reports as affected.
            return rows.Count;
        }
    }

    public class KalibraceTableAdapter : TableAdapterBase
    {
        public KalibraceTableAdapter() : base("Kalibrace", "ID_Kalibrace", true, "Datum,Odchylka") { }
        public int FillByKalibrace(dataDataSet.KalibraceDataTable dataTable, int ID_Kalibrace) { return FillWhere(dataTable, "WHERE ID_Kalibrace = @p0", ID_Kalibrace); }
    }

    public class PacientTableAdapter : TableAdapterBase
    {
        public PacientTableAdapter() : base("Pacient", "ID_Pacient", true, "RC,Jmeno,Prijmeni,DateCreate") { }
        /// <summary>
        /// Sorted by surname, then name, with no filter.
        /// </summary>
        public int Fill(dataDataSet.PacientDataTable dataTable) { return FillWhere(dataTable, "ORDER BY Prijmeni, Jmeno"); }
    }

    /// <summary>
    /// Reads a patient's values together with the patient's RC, Jmeno, Prijmeni and DateCreate;
    /// writes only the values.
    /// </summary>
    public class Pacient_PacientHodnotyTableAdapter : TableAdapterBase
    {
        public Pacient_PacientHodnotyTableAdapter() : base("Pacient_PacientHodnoty", "ID_Pacient,ID_Kalibrace", false,
            "Odber,Oddeleni,Qalb,Vyreseno,Likvor_Jednotka,Likvor_Cislo,Likvor_Albumin,Likvor_IgG,Likvor_IgG_A450,Likvor_IgM,Likvor_IgM_A450," +
            "Serum_Jednotka,Serum_Cislo,Serum_Albumin,Serum_IgG,Serum_IgG_A450,Serum_IgM,Serum_IgM_A450,Dilution_IgG,Dilution_IgM,Poznamka") { }

        public int FillByKalibrace(dataDataSet.Pacient_PacientHodnotyDataTable dataTable, int ID_Kalibrace)
        {
            // The inner join leaves out values whose patient has no row in Pacient, and it fills
            // the four patient columns that Update never writes.
            return FillBy(dataTable, "SELECT h.*, p.RC, p.Jmeno, p.Prijmeni, p.DateCreate FROM Pacient_PacientHodnoty h " +
                "JOIN Pacient p ON p.ID_Pacient = h.ID_Pacient WHERE h.ID_Kalibrace = @p0", ID_Kalibrace);
        }
    }

    public class HodnotyVysledekTableAdapter : TableAdapterBase
    {
        public HodnotyVysledekTableAdapter() : base("HodnotyVysledek", "ID_Pacient,ID_Kalibrace", false,
            "Uml_Likvor_IgG,Uml_Likvor_IgM,Uml_Serum_IgG,Uml_Serum_IgM,Qalb,Q_IgG,Q_IgM,Qspec_IgG,Qspec_IgM,Qlim_IgG,Qlim_IgM,AI_IgG_BRec,AI_IgM_BRec,Poznamka") { }
        public int FillByKalibrace(dataDataSet.HodnotyVysledekDataTable dataTable, int ID_Kalibrace) { return FillWhere(dataTable, "WHERE ID_Kalibrace = @p0", ID_Kalibrace); }
    }

    public class KrivkyIgGTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// ID is written by the caller, and MaxID returns the highest ID already stored, or null
        /// for an empty table.
        /// </summary>
        public KrivkyIgGTableAdapter() : base("KrivkyIgG", "ID", false, "X,Y,ID_Kalibrace,Typ") { }
        public int FillByKalibrace(dataDataSet.KrivkyIgGDataTable dataTable, int ID_Kalibrace) { return FillWhere(dataTable, "WHERE ID_Kalibrace = @p0", ID_Kalibrace); }
        public int? MaxID() { return MaxOf("ID"); }
    }

    public class KrivkyIgMTableAdapter : TableAdapterBase
    {
        public KrivkyIgMTableAdapter() : base("KrivkyIgM", "ID", false, "X,Y,ID_Kalibrace,Typ") { }
        public int FillByKalibrace(dataDataSet.KrivkyIgMDataTable dataTable, int ID_Kalibrace) { return FillWhere(dataTable, "WHERE ID_Kalibrace = @p0", ID_Kalibrace); }
        public int? MaxID() { return MaxOf("ID"); }
    }

    public class KrivkyIgGHodnotyTableAdapter : TableAdapterBase
    {
        public KrivkyIgGHodnotyTableAdapter() : base("KrivkyIgGHodnoty", "ID", false, "X0,X1,X2,ID_Kalibrace,R,R2") { }
        public int FillByKalibrace(dataDataSet.KrivkyIgGHodnotyDataTable dataTable, int ID_Kalibrace) { return FillWhere(dataTable, "WHERE ID_Kalibrace = @p0", ID_Kalibrace); }
        public int? MaxID() { return MaxOf("ID"); }
    }

    public class KrivkyIgMHodnotyTableAdapter : TableAdapterBase
    {
        public KrivkyIgMHodnotyTableAdapter() : base("KrivkyIgMHodnoty", "ID", false, "X0,X1,X2,ID_Kalibrace,R,R2") { }
        public int FillByKalibrace(dataDataSet.KrivkyIgMHodnotyDataTable dataTable, int ID_Kalibrace) { return FillWhere(dataTable, "WHERE ID_Kalibrace = @p0", ID_Kalibrace); }
        public int? MaxID() { return MaxOf("ID"); }
    }

    /// <summary>
    /// The constants rows whose cut-off range holds both cut-off readings and whose PK range holds
    /// both PK readings, bounds included.
    /// </summary>
    public class KrivkyIgGKonstantyTableAdapter : TableAdapterBase
    {
        public KrivkyIgGKonstantyTableAdapter() : base("KrivkyIgGKonstanty", "ID", true, "KoefA,KoefB,KoefC,CutOffOd,CutOffDo,PKOd,PKDo") { }
        /// <summary>
        /// An empty clause reads every row.
        /// </summary>
        public int Fill(dataDataSet.KrivkyIgGKonstantyDataTable dataTable) { return FillWhere(dataTable, ""); }
        public int FillByPodminky(dataDataSet.KrivkyIgGKonstantyDataTable dataTable, double CutOffOd, double CutOffDo, double PKOd, double PKDo)
        {
            // Example: readings CutOffOd 0.1, CutOffDo 0.2, PKOd 1.0 and PKDo 1.5 match a stored
            // row with CutOffOd 0.05, CutOffDo 0.2, PKOd 1.0 and PKDo 2.0, because each stored
            // bound contains or equals its reading.
            return FillWhere(dataTable, "WHERE CutOffOd <= @p0 AND CutOffDo >= @p1 AND PKOd <= @p2 AND PKDo >= @p3", CutOffOd, CutOffDo, PKOd, PKDo);
        }
    }

    public class KrivkyIgMKonstantyTableAdapter : TableAdapterBase
    {
        public KrivkyIgMKonstantyTableAdapter() : base("KrivkyIgMKonstanty", "ID", true, "KoefA,KoefB,KoefC,CutOffOd,CutOffDo,PKOd,PKDo") { }
        public int Fill(dataDataSet.KrivkyIgMKonstantyDataTable dataTable) { return FillWhere(dataTable, ""); }
        public int FillByPodminky(dataDataSet.KrivkyIgMKonstantyDataTable dataTable, double CutOffOd, double CutOffDo, double PKOd, double PKDo)
        {
            return FillWhere(dataTable, "WHERE CutOffOd <= @p0 AND CutOffDo >= @p1 AND PKOd <= @p2 AND PKDo >= @p3", CutOffOd, CutOffDo, PKOd, PKDo);
        }
    }

    /// <summary>
    /// The patients of one calibration, ordered by surname and name.
    /// </summary>
    public class ReportFullOrderedTableAdapter : TableAdapterBase
    {
        /// <summary>
        /// Built on Pacient_PacientHodnoty with no written columns; this class reads only through
        /// GetDataByKalibrace.
        /// </summary>
        public ReportFullOrderedTableAdapter() : base("Pacient_PacientHodnoty", "ID_Pacient,ID_Kalibrace", false, "") { }

        public dataDataSet.ReportFullOrderedDataTable GetDataByKalibrace(int ID_Kalibrace)
        {
            // A new table is made on each call, so clearing it before the fill changes nothing.
            dataDataSet.ReportFullOrderedDataTable dataTable = new dataDataSet.ReportFullOrderedDataTable();
            FillBy(dataTable, "SELECT h.ID_Pacient, h.ID_Kalibrace FROM Pacient_PacientHodnoty h JOIN Pacient p ON p.ID_Pacient = h.ID_Pacient " +
                "WHERE h.ID_Kalibrace = @p0 ORDER BY p.Prijmeni, p.Jmeno", ID_Kalibrace);
            return dataTable;
        }
    }
}
