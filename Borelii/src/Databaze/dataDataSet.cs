/*
 * Builds an in-memory DataSet whose typed tables mirror the database tables that the table
 * adapters read and write, plus a two-column ReportFullOrdered table. Every table derives from
 * TypedTable, which creates its columns from name and type pairs, sets their defaults and primary
 * key, and creates rows of the table's own row class through NewRowFromBuilder. The constructor
 * adds all eleven tables before it creates the relations from Kalibrace, because a relation can
 * only join tables already in this DataSet. Row classes read and write cells by column name and
 * cast them to the column type, so any getter without an IsNull check throws on a DBNull cell.
 */
using System;
using System.Data;

namespace Borelii.Databaze
{
    /// <summary>
    /// Typed DataSet over the program's SQLite database: one table per database table, plus
    /// ReportFullOrdered. Relations from Kalibrace to its child tables carry no constraints.
    /// </summary>
    public partial class dataDataSet : DataSet
    {
        /// <summary>
        /// Each table is created once with the DataSet and returned unchanged by the read-only
        /// properties below, so callers and the relations always refer to the same instances.
        /// </summary>
        private readonly KalibraceDataTable tableKalibrace = new KalibraceDataTable();
        private readonly PacientDataTable tablePacient = new PacientDataTable();
        private readonly Pacient_PacientHodnotyDataTable tablePacient_PacientHodnoty = new Pacient_PacientHodnotyDataTable();
        private readonly HodnotyVysledekDataTable tableHodnotyVysledek = new HodnotyVysledekDataTable();
        private readonly KrivkyIgGDataTable tableKrivkyIgG = new KrivkyIgGDataTable();
        private readonly KrivkyIgMDataTable tableKrivkyIgM = new KrivkyIgMDataTable();
        private readonly KrivkyIgGHodnotyDataTable tableKrivkyIgGHodnoty = new KrivkyIgGHodnotyDataTable();
        private readonly KrivkyIgMHodnotyDataTable tableKrivkyIgMHodnoty = new KrivkyIgMHodnotyDataTable();
        private readonly KrivkyIgGKonstantyDataTable tableKrivkyIgGKonstanty = new KrivkyIgGKonstantyDataTable();
        private readonly KrivkyIgMKonstantyDataTable tableKrivkyIgMKonstanty = new KrivkyIgMKonstantyDataTable();
        private readonly ReportFullOrderedDataTable tableReportFullOrdered = new ReportFullOrderedDataTable();

        public dataDataSet()
        {
            DataSetName = "dataDataSet";
            // The tables must be in Tables before Relations.Add runs, since a DataRelation may
            // only join columns of tables that belong to this DataSet.
            Tables.AddRange(new DataTable[] { tableKalibrace, tablePacient, tablePacient_PacientHodnoty, tableHodnotyVysledek,
                tableKrivkyIgG, tableKrivkyIgM, tableKrivkyIgGHodnoty, tableKrivkyIgMHodnoty,
                tableKrivkyIgGKonstanty, tableKrivkyIgMKonstanty, tableReportFullOrdered });
            // Each relation is named FK_Kalibrace_ plus the child table name, e.g.
            // FK_Kalibrace_KrivkyIgG, and the row classes pass these names to GetChildRows and
            // GetParentRow. The false argument creates no unique or foreign key constraint, so
            // child rows whose ID_Kalibrace has no Kalibrace row can be loaded, and a change to a
            // parent id is not carried to its children.
            foreach (DataTable child in new DataTable[] { tableKrivkyIgG, tableKrivkyIgM, tableKrivkyIgGHodnoty, tableKrivkyIgMHodnoty, tablePacient_PacientHodnoty })
                Relations.Add(new DataRelation("FK_Kalibrace_" + child.TableName, tableKalibrace.Columns["ID_Kalibrace"], child.Columns["ID_Kalibrace"], false));
        }

        public KalibraceDataTable Kalibrace { get { return tableKalibrace; } }
        public PacientDataTable Pacient { get { return tablePacient; } }
        public Pacient_PacientHodnotyDataTable Pacient_PacientHodnoty { get { return tablePacient_PacientHodnoty; } }
        public HodnotyVysledekDataTable HodnotyVysledek { get { return tableHodnotyVysledek; } }
        public KrivkyIgGDataTable KrivkyIgG { get { return tableKrivkyIgG; } }
        public KrivkyIgMDataTable KrivkyIgM { get { return tableKrivkyIgM; } }
        public KrivkyIgGHodnotyDataTable KrivkyIgGHodnoty { get { return tableKrivkyIgGHodnoty; } }
        public KrivkyIgMHodnotyDataTable KrivkyIgMHodnoty { get { return tableKrivkyIgMHodnoty; } }
        public KrivkyIgGKonstantyDataTable KrivkyIgGKonstanty { get { return tableKrivkyIgGKonstanty; } }
        public KrivkyIgMKonstantyDataTable KrivkyIgMKonstanty { get { return tableKrivkyIgMKonstanty; } }
        public ReportFullOrderedDataTable ReportFullOrdered { get { return tableReportFullOrdered; } }

        /// <summary>
        /// Common part of the typed tables: the columns come as name and type pairs, the key as a
        /// comma-separated list. A double column defaults to NaN (not measured); a text column to "".
        /// </summary>
        public abstract class TypedTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// The columns come in name and type pairs, so an odd count makes columns[i + 1] run
            /// past the end. Example: base("T", "ID", "ID", typeof(int), "X", typeof(double)) adds
            /// ID as int with no default and X as double with default NaN, then makes ID the key.
            /// </summary>
            protected TypedTable(string name, string key, params object[] columns)
            {
                TableName = name;
                for (int i = 0; i < columns.Length; i += 2)
                {
                    // Columns.Add gives each column its ordinal in the order given, and AddRow and
                    // ItemArray rely on this: values must follow the same order.
                    DataColumn column = Columns.Add((string)columns[i], (Type)columns[i + 1]);
                    if (column.DataType == typeof(double))
                        column.DefaultValue = double.NaN;
                    else if (column.DataType == typeof(string))
                        column.DefaultValue = "";
                }
                // With no key, as for ReportFullOrdered, the table has no primary key, so
                // Rows.Find cannot be used and rows loaded with LoadDataRow are always appended.
                if (key == null)
                    return;
                // Names are split on commas and not trimmed, so "ID_Pacient,ID_Kalibrace" works
                // while a space after the comma would name no column.
                string[] keys = key.Split(',');
                DataColumn[] primaryKey = new DataColumn[keys.Length];
                for (int i = 0; i < keys.Length; i++)
                    primaryKey[i] = Columns[keys[i]];
                // A composite key makes Rows.Find take an object array with the values in this
                // order, as FindByID_PacientID_Kalibrace does.
                PrimaryKey = primaryKey;
            }

            /// <summary>
            /// Count and the indexer read Rows directly; the indexer throws as Rows[index] does for
            /// an index outside 0 to Count - 1.
            /// </summary>
            public int Count { get { return Rows.Count; } }

            public TRow this[int index] { get { return (TRow)Rows[index]; } }

            /// <summary>
            /// GetRowType together with NewRowFromBuilder in each subclass makes NewRow return the
            /// subclass's row type, which the casts in AddRow and the NewXRow methods depend on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }

            /// <summary>
            /// Values must follow column order; a null leaves the value NewRow already set, so null
            /// for an identity column keeps its negative number and for another column keeps its
            /// default (NaN, "" or DBNull). Rows.Add puts the row in the Added state, which Update
            /// turns into an INSERT.
            /// </summary>
            protected TRow AddRow(params object[] values)
            {
                TRow row = (TRow)NewRow();
                row.ItemArray = values;
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Numbers new rows -1, -2, ... until the database gives them their real id.
            /// </summary>
            protected void Identity(string column)
            {
                // Example: in a fresh table the first added row gets -1 and the second -2; Update
                // replaces each with the id the database assigns.
                Columns[column].AutoIncrement = true;
                Columns[column].AutoIncrementSeed = -1;
                Columns[column].AutoIncrementStep = -1;
            }
        }

        public partial class KalibraceDataTable : TypedTable<KalibraceRow>
        {
            /// <summary>
            /// Only the key is numbered here; Datum and Odchylka have no default, so a new row
            /// holds DBNull in both until they are set.
            /// </summary>
            public KalibraceDataTable() : base("Kalibrace", "ID_Kalibrace", "ID_Kalibrace", typeof(int), "Datum", typeof(DateTime), "Odchylka", typeof(int))
            {
                Identity("ID_Kalibrace");
            }
            /// <summary>
            /// Passes null for ID_Kalibrace so the row keeps its negative auto-number until Update
            /// writes it.
            /// </summary>
            public KalibraceRow AddKalibraceRow(DateTime Datum, int Odchylka) { return AddRow(null, Datum, Odchylka); }
            /// <summary>
            /// Returns null when no row with that key is loaded.
            /// </summary>
            public KalibraceRow FindByID_Kalibrace(int ID_Kalibrace) { return (KalibraceRow)Rows.Find(ID_Kalibrace); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KalibraceRow(builder); }
        }

        public partial class PacientDataTable : TypedTable<PacientRow>
        {
            /// <summary>
            /// RC, Jmeno and Prijmeni default to "" and DateCreate to DBNull; ID_Pacient is
            /// numbered -1, -2, ... until the row is saved.
            /// </summary>
            public PacientDataTable() : base("Pacient", "ID_Pacient", "ID_Pacient", typeof(int), "RC", typeof(string), "Jmeno", typeof(string), "Prijmeni", typeof(string), "DateCreate", typeof(DateTime))
            {
                Identity("ID_Pacient");
            }
            public PacientRow AddPacientRow(string RC, string Jmeno, string Prijmeni, DateTime DateCreate) { return AddRow(null, RC, Jmeno, Prijmeni, DateCreate); }
            public PacientRow NewPacientRow() { return (PacientRow)NewRow(); }
            public PacientRow FindByID_Pacient(int ID_Pacient) { return (PacientRow)Rows.Find(ID_Pacient); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PacientRow(builder); }
        }

        public partial class Pacient_PacientHodnotyDataTable : TypedTable<Pacient_PacientHodnotyRow>
        {
            /// <summary>
            /// The key is the pair ID_Pacient and ID_Kalibrace, so there is one row per patient per
            /// calibration; neither is numbered here, so the caller supplies both. The last four
            /// columns copy the patient's data from Pacient: the table adapter fills them by a join
            /// and does not write them.
            /// </summary>
            public Pacient_PacientHodnotyDataTable() : base("Pacient_PacientHodnoty", "ID_Pacient,ID_Kalibrace",
                "ID_Pacient", typeof(int), "ID_Kalibrace", typeof(int), "Odber", typeof(DateTime), "Oddeleni", typeof(string),
                "Qalb", typeof(double), "Vyreseno", typeof(bool), "Likvor_Jednotka", typeof(string), "Likvor_Cislo", typeof(string),
                "Likvor_Albumin", typeof(double), "Likvor_IgG", typeof(double), "Likvor_IgG_A450", typeof(double),
                "Likvor_IgM", typeof(double), "Likvor_IgM_A450", typeof(double), "Serum_Jednotka", typeof(string),
                "Serum_Cislo", typeof(string), "Serum_Albumin", typeof(double), "Serum_IgG", typeof(double),
                "Serum_IgG_A450", typeof(double), "Serum_IgM", typeof(double), "Serum_IgM_A450", typeof(double),
                "Dilution_IgG", typeof(bool), "Dilution_IgM", typeof(bool), "Poznamka", typeof(string),
                "RC", typeof(string), "Jmeno", typeof(string), "Prijmeni", typeof(string), "DateCreate", typeof(DateTime))
            {
            }

            /// <summary>
            /// Takes ID_Kalibrace from the parent row's first column, which is ID_Kalibrace in
            /// KalibraceRow, so the parent must not be null; ID_Pacient is given as a plain number.
            /// </summary>
            public Pacient_PacientHodnotyRow AddPacient_PacientHodnotyRow(int ID_Pacient, KalibraceRow parentKalibraceRowByFK, DateTime Odber, string Oddeleni,
                double Qalb, bool Vyreseno, string Likvor_Jednotka, string Likvor_Cislo, double Likvor_Albumin, double Likvor_IgG,
                double Likvor_IgG_A450, double Likvor_IgM, double Likvor_IgM_A450, string Serum_Jednotka, string Serum_Cislo,
                double Serum_Albumin, double Serum_IgG, double Serum_IgG_A450, double Serum_IgM, double Serum_IgM_A450,
                bool Dilution_IgG, bool Dilution_IgM, string Poznamka, string RC, string Jmeno, string Prijmeni, DateTime DateCreate)
            {
                return AddRow(ID_Pacient, parentKalibraceRowByFK[0], Odber, Oddeleni, Qalb, Vyreseno, Likvor_Jednotka, Likvor_Cislo,
                    Likvor_Albumin, Likvor_IgG, Likvor_IgG_A450, Likvor_IgM, Likvor_IgM_A450, Serum_Jednotka, Serum_Cislo,
                    Serum_Albumin, Serum_IgG, Serum_IgG_A450, Serum_IgM, Serum_IgM_A450, Dilution_IgG, Dilution_IgM, Poznamka,
                    RC, Jmeno, Prijmeni, DateCreate);
            }
            /// <summary>
            /// Key values go in the key's order, patient first; returns null when the pair is not
            /// loaded.
            /// </summary>
            public Pacient_PacientHodnotyRow FindByID_PacientID_Kalibrace(int ID_Pacient, int ID_Kalibrace) { return (Pacient_PacientHodnotyRow)Rows.Find(new object[] { ID_Pacient, ID_Kalibrace }); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new Pacient_PacientHodnotyRow(builder); }
        }

        public partial class HodnotyVysledekDataTable : TypedTable<HodnotyVysledekRow>
        {
            /// <summary>
            /// Same composite key as Pacient_PacientHodnoty, and every result column except
            /// Poznamka is a double defaulting to NaN. No relation leads here from Kalibrace or
            /// Pacient.
            /// </summary>
            public HodnotyVysledekDataTable() : base("HodnotyVysledek", "ID_Pacient,ID_Kalibrace",
                "ID_Pacient", typeof(int), "ID_Kalibrace", typeof(int), "Uml_Likvor_IgG", typeof(double), "Uml_Likvor_IgM", typeof(double),
                "Uml_Serum_IgG", typeof(double), "Uml_Serum_IgM", typeof(double), "Qalb", typeof(double), "Q_IgG", typeof(double),
                "Q_IgM", typeof(double), "Qspec_IgG", typeof(double), "Qspec_IgM", typeof(double), "Qlim_IgG", typeof(double),
                "Qlim_IgM", typeof(double), "AI_IgG_BRec", typeof(double), "AI_IgM_BRec", typeof(double), "Poznamka", typeof(string))
            {
            }

            /// <summary>
            /// Both ids come from column 0 of the given parent rows, ID_Pacient of PacientRow and
            /// ID_Kalibrace of KalibraceRow. Only the id is copied, so a parent that is still
            /// unsaved passes its negative id.
            /// </summary>
            public HodnotyVysledekRow AddHodnotyVysledekRow(PacientRow parentPacientRowByFK, KalibraceRow parentKalibraceRowByFK,
                double Uml_Likvor_IgG, double Uml_Likvor_IgM, double Uml_Serum_IgG, double Uml_Serum_IgM, double Qalb, double Q_IgG,
                double Q_IgM, double Qspec_IgG, double Qspec_IgM, double Qlim_IgG, double Qlim_IgM, double AI_IgG_BRec,
                double AI_IgM_BRec, string Poznamka)
            {
                return AddRow(parentPacientRowByFK[0], parentKalibraceRowByFK[0], Uml_Likvor_IgG, Uml_Likvor_IgM, Uml_Serum_IgG,
                    Uml_Serum_IgM, Qalb, Q_IgG, Q_IgM, Qspec_IgG, Qspec_IgM, Qlim_IgG, Qlim_IgM, AI_IgG_BRec, AI_IgM_BRec, Poznamka);
            }
            public HodnotyVysledekRow FindByID_PacientID_Kalibrace(int ID_Pacient, int ID_Kalibrace) { return (HodnotyVysledekRow)Rows.Find(new object[] { ID_Pacient, ID_Kalibrace }); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new HodnotyVysledekRow(builder); }
        }

        public partial class KrivkyIgGDataTable : TypedTable<KrivkyIgGRow>
        {
            /// <summary>
            /// ID is the key but not auto-numbered, so the caller supplies it; the adapter's MaxID
            /// reads the highest stored one. ID_Kalibrace links each row to a calibration through
            /// FK_Kalibrace_KrivkyIgG.
            /// </summary>
            public KrivkyIgGDataTable() : base("KrivkyIgG", "ID", "ID", typeof(int), "X", typeof(double), "Y", typeof(double), "ID_Kalibrace", typeof(int), "Typ", typeof(string)) { }
            /// <summary>
            /// Values follow the column order ID, X, Y, ID_Kalibrace, Typ; the parent row gives
            /// only its ID_Kalibrace.
            /// </summary>
            public KrivkyIgGRow AddKrivkyIgGRow(int ID, double X, double Y, KalibraceRow parentKalibraceRowByFK, string Typ) { return AddRow(ID, X, Y, parentKalibraceRowByFK[0], Typ); }
            public KrivkyIgGRow NewKrivkyIgGRow() { return (KrivkyIgGRow)NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KrivkyIgGRow(builder); }
        }

        public partial class KrivkyIgMDataTable : TypedTable<KrivkyIgMRow>
        {
            /// <summary>
            /// Same layout as KrivkyIgG, in its own table linked through FK_Kalibrace_KrivkyIgM.
            /// </summary>
            public KrivkyIgMDataTable() : base("KrivkyIgM", "ID", "ID", typeof(int), "X", typeof(double), "Y", typeof(double), "ID_Kalibrace", typeof(int), "Typ", typeof(string)) { }
            public KrivkyIgMRow AddKrivkyIgMRow(int ID, double X, double Y, KalibraceRow parentKalibraceRowByFK, string Typ) { return AddRow(ID, X, Y, parentKalibraceRowByFK[0], Typ); }
            public KrivkyIgMRow NewKrivkyIgMRow() { return (KrivkyIgMRow)NewRow(); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KrivkyIgMRow(builder); }
        }

        public partial class KrivkyIgGHodnotyDataTable : TypedTable<KrivkyIgGHodnotyRow>
        {
            /// <summary>
            /// X0, X1, X2, R and R2 are doubles defaulting to NaN; IDs come from the caller, as in
            /// the curve tables.
            /// </summary>
            public KrivkyIgGHodnotyDataTable() : base("KrivkyIgGHodnoty", "ID", "ID", typeof(int), "X0", typeof(double), "X1", typeof(double), "X2", typeof(double), "ID_Kalibrace", typeof(int), "R", typeof(double), "R2", typeof(double)) { }
            public KrivkyIgGHodnotyRow AddKrivkyIgGHodnotyRow(int ID, double X0, double X1, double X2, KalibraceRow parentKalibraceRowByFK, double R, double R2) { return AddRow(ID, X0, X1, X2, parentKalibraceRowByFK[0], R, R2); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KrivkyIgGHodnotyRow(builder); }
        }

        public partial class KrivkyIgMHodnotyDataTable : TypedTable<KrivkyIgMHodnotyRow>
        {
            /// <summary>
            /// Same layout as KrivkyIgGHodnoty, linked through FK_Kalibrace_KrivkyIgMHodnoty.
            /// </summary>
            public KrivkyIgMHodnotyDataTable() : base("KrivkyIgMHodnoty", "ID", "ID", typeof(int), "X0", typeof(double), "X1", typeof(double), "X2", typeof(double), "ID_Kalibrace", typeof(int), "R", typeof(double), "R2", typeof(double)) { }
            public KrivkyIgMHodnotyRow AddKrivkyIgMHodnotyRow(int ID, double X0, double X1, double X2, KalibraceRow parentKalibraceRowByFK, double R, double R2) { return AddRow(ID, X0, X1, X2, parentKalibraceRowByFK[0], R, R2); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KrivkyIgMHodnotyRow(builder); }
        }

        public partial class KrivkyIgGKonstantyDataTable : TypedTable<KrivkyIgGKonstantyRow>
        {
            /// <summary>
            /// Unlike the curve tables, the key is auto-numbered, so new rows get -1, -2, ... and
            /// Update fills in the database id. The CutOff and PK columns hold the ranges that
            /// FillByPodminky compares against.
            /// </summary>
            public KrivkyIgGKonstantyDataTable() : base("KrivkyIgGKonstanty", "ID", "ID", typeof(int), "KoefA", typeof(double), "KoefB", typeof(double), "KoefC", typeof(double),
                "CutOffOd", typeof(double), "CutOffDo", typeof(double), "PKOd", typeof(double), "PKDo", typeof(double))
            {
                Identity("ID");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KrivkyIgGKonstantyRow(builder); }
        }

        public partial class KrivkyIgMKonstantyDataTable : TypedTable<KrivkyIgMKonstantyRow>
        {
            /// <summary>
            /// Same layout and numbering as KrivkyIgGKonstanty.
            /// </summary>
            public KrivkyIgMKonstantyDataTable() : base("KrivkyIgMKonstanty", "ID", "ID", typeof(int), "KoefA", typeof(double), "KoefB", typeof(double), "KoefC", typeof(double),
                "CutOffOd", typeof(double), "CutOffDo", typeof(double), "PKOd", typeof(double), "PKDo", typeof(double))
            {
                Identity("ID");
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KrivkyIgMKonstantyRow(builder); }
        }

        public partial class ReportFullOrderedDataTable : TypedTable<ReportFullOrderedRow>
        {
            /// <summary>
            /// Passes null as the key, so there is no primary key, and each filled row keeps only
            /// the two ids in the order the query returned them.
            /// </summary>
            public ReportFullOrderedDataTable() : base("ReportFullOrdered", null, "ID_Pacient", typeof(int), "ID_Kalibrace", typeof(int)) { }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ReportFullOrderedRow(builder); }
        }

        public partial class KalibraceRow : DataRow
        {
            internal KalibraceRow(DataRowBuilder rb) : base(rb) { }
            public int ID_Kalibrace { get { return (int)this["ID_Kalibrace"]; } set { this["ID_Kalibrace"] = value; } }
            /// <summary>
            /// Datum has no default and the cast throws on DBNull, so check IsDatumNull first on a
            /// row whose date may be unset.
            /// </summary>
            public DateTime Datum { get { return (DateTime)this["Datum"]; } set { this["Datum"] = value; } }
            /// <summary>
            /// Unlike Datum, a missing Odchylka reads as 0, so only IsOdchylkaNull tells a stored 0
            /// from NULL.
            /// </summary>
            public int Odchylka { get { return IsNull("Odchylka") ? 0 : (int)this["Odchylka"]; } set { this["Odchylka"] = value; } }
            public bool IsDatumNull() { return IsNull("Datum"); }
            public bool IsOdchylkaNull() { return IsNull("Odchylka"); }
            /// <summary>
            /// Finds children through the relation named in the constructor; only rows loaded into
            /// the child table are found, and the array is empty when there are none. The cast
            /// holds because the child table creates KrivkyIgGRow objects.
            /// </summary>
            public KrivkyIgGRow[] GetKrivkyIgGRows() { return Array.ConvertAll(GetChildRows("FK_Kalibrace_KrivkyIgG"), r => (KrivkyIgGRow)r); }
            public KrivkyIgMRow[] GetKrivkyIgMRows() { return Array.ConvertAll(GetChildRows("FK_Kalibrace_KrivkyIgM"), r => (KrivkyIgMRow)r); }
            public KrivkyIgGHodnotyRow[] GetKrivkyIgGHodnotyRows() { return Array.ConvertAll(GetChildRows("FK_Kalibrace_KrivkyIgGHodnoty"), r => (KrivkyIgGHodnotyRow)r); }
            public KrivkyIgMHodnotyRow[] GetKrivkyIgMHodnotyRows() { return Array.ConvertAll(GetChildRows("FK_Kalibrace_KrivkyIgMHodnoty"), r => (KrivkyIgMHodnotyRow)r); }
        }

        public partial class PacientRow : DataRow
        {
            internal PacientRow(DataRowBuilder rb) : base(rb) { }
            public int ID_Pacient { get { return (int)this["ID_Pacient"]; } set { this["ID_Pacient"] = value; } }
            /// <summary>
            /// String columns default to "", but a NULL read from the database stays DBNull and
            /// this cast then throws.
            /// </summary>
            public string RC { get { return (string)this["RC"]; } set { this["RC"] = value; } }
            public string Jmeno { get { return (string)this["Jmeno"]; } set { this["Jmeno"] = value; } }
            public string Prijmeni { get { return (string)this["Prijmeni"]; } set { this["Prijmeni"] = value; } }
            /// <summary>
            /// DateCreate has no default, so a row from NewPacientRow holds DBNull here until it is
            /// set.
            /// </summary>
            public DateTime DateCreate { get { return (DateTime)this["DateCreate"]; } set { this["DateCreate"] = value; } }
        }

        public partial class Pacient_PacientHodnotyRow : DataRow
        {
            internal Pacient_PacientHodnotyRow(DataRowBuilder rb) : base(rb) { }
            public int ID_Pacient { get { return (int)this["ID_Pacient"]; } set { this["ID_Pacient"] = value; } }
            public int ID_Kalibrace { get { return (int)this["ID_Kalibrace"]; } set { this["ID_Kalibrace"] = value; } }
            public DateTime Odber { get { return (DateTime)this["Odber"]; } set { this["Odber"] = value; } }
            public string Oddeleni { get { return (string)this["Oddeleni"]; } set { this["Oddeleni"] = value; } }
            /// <summary>
            /// Double columns default to NaN and FillBy turns a database NULL into NaN, so these
            /// getters return NaN, not an exception, for a value that was not measured.
            /// </summary>
            public double Qalb { get { return (double)this["Qalb"]; } set { this["Qalb"] = value; } }
            /// <summary>
            /// Bool columns have no default, so Vyreseno and the Dilution flags throw on a row
            /// where they were never set or were NULL in the database.
            /// </summary>
            public bool Vyreseno { get { return (bool)this["Vyreseno"]; } set { this["Vyreseno"] = value; } }
            public string Likvor_Jednotka { get { return (string)this["Likvor_Jednotka"]; } set { this["Likvor_Jednotka"] = value; } }
            public string Likvor_Cislo { get { return (string)this["Likvor_Cislo"]; } set { this["Likvor_Cislo"] = value; } }
            public double Likvor_Albumin { get { return (double)this["Likvor_Albumin"]; } set { this["Likvor_Albumin"] = value; } }
            public double Likvor_IgG { get { return (double)this["Likvor_IgG"]; } set { this["Likvor_IgG"] = value; } }
            public double Likvor_IgG_A450 { get { return (double)this["Likvor_IgG_A450"]; } set { this["Likvor_IgG_A450"] = value; } }
            public double Likvor_IgM { get { return (double)this["Likvor_IgM"]; } set { this["Likvor_IgM"] = value; } }
            public double Likvor_IgM_A450 { get { return (double)this["Likvor_IgM_A450"]; } set { this["Likvor_IgM_A450"] = value; } }
            public string Serum_Jednotka { get { return (string)this["Serum_Jednotka"]; } set { this["Serum_Jednotka"] = value; } }
            public string Serum_Cislo { get { return (string)this["Serum_Cislo"]; } set { this["Serum_Cislo"] = value; } }
            public double Serum_Albumin { get { return (double)this["Serum_Albumin"]; } set { this["Serum_Albumin"] = value; } }
            public double Serum_IgG { get { return (double)this["Serum_IgG"]; } set { this["Serum_IgG"] = value; } }
            public double Serum_IgG_A450 { get { return (double)this["Serum_IgG_A450"]; } set { this["Serum_IgG_A450"] = value; } }
            public double Serum_IgM { get { return (double)this["Serum_IgM"]; } set { this["Serum_IgM"] = value; } }
            public double Serum_IgM_A450 { get { return (double)this["Serum_IgM_A450"]; } set { this["Serum_IgM_A450"] = value; } }
            public bool Dilution_IgG { get { return (bool)this["Dilution_IgG"]; } set { this["Dilution_IgG"] = value; } }
            public bool Dilution_IgM { get { return (bool)this["Dilution_IgM"]; } set { this["Dilution_IgM"] = value; } }
            /// <summary>
            /// Only Poznamka turns DBNull into "", which covers text read as NULL from the
            /// database.
            /// </summary>
            public string Poznamka { get { return IsNull("Poznamka") ? "" : (string)this["Poznamka"]; } set { this["Poznamka"] = value; } }
            /// <summary>
            /// Filled from Pacient by the adapter's join; Update does not write it back.
            /// </summary>
            public string RC { get { return (string)this["RC"]; } set { this["RC"] = value; } }
            public string Jmeno { get { return (string)this["Jmeno"]; } set { this["Jmeno"] = value; } }
            public string Prijmeni { get { return (string)this["Prijmeni"]; } set { this["Prijmeni"] = value; } }
            public DateTime DateCreate { get { return (DateTime)this["DateCreate"]; } set { this["DateCreate"] = value; } }
            /// <summary>
            /// Returns null when the matching Kalibrace row is not loaded, which a relation without
            /// constraints allows.
            /// </summary>
            public KalibraceRow KalibraceRow { get { return (KalibraceRow)GetParentRow("FK_Kalibrace_Pacient_PacientHodnoty"); } }

            /// <summary>
            /// Shows the row as surname then name: Prijmeni "B" and Jmeno "A" give "B A".
            /// </summary>
            public override string ToString() { return Prijmeni + " " + Jmeno; }
        }

        public partial class HodnotyVysledekRow : DataRow
        {
            internal HodnotyVysledekRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// All result values read NaN until they are set, since every one of these columns
            /// defaults to NaN.
            /// </summary>
            public double Uml_Likvor_IgG { get { return (double)this["Uml_Likvor_IgG"]; } set { this["Uml_Likvor_IgG"] = value; } }
            public double Uml_Likvor_IgM { get { return (double)this["Uml_Likvor_IgM"]; } set { this["Uml_Likvor_IgM"] = value; } }
            public double Uml_Serum_IgG { get { return (double)this["Uml_Serum_IgG"]; } set { this["Uml_Serum_IgG"] = value; } }
            public double Uml_Serum_IgM { get { return (double)this["Uml_Serum_IgM"]; } set { this["Uml_Serum_IgM"] = value; } }
            public double Qalb { get { return (double)this["Qalb"]; } set { this["Qalb"] = value; } }
            public double Q_IgG { get { return (double)this["Q_IgG"]; } set { this["Q_IgG"] = value; } }
            public double Q_IgM { get { return (double)this["Q_IgM"]; } set { this["Q_IgM"] = value; } }
            public double Qspec_IgG { get { return (double)this["Qspec_IgG"]; } set { this["Qspec_IgG"] = value; } }
            public double Qspec_IgM { get { return (double)this["Qspec_IgM"]; } set { this["Qspec_IgM"] = value; } }
            public double Qlim_IgG { get { return (double)this["Qlim_IgG"]; } set { this["Qlim_IgG"] = value; } }
            public double Qlim_IgM { get { return (double)this["Qlim_IgM"]; } set { this["Qlim_IgM"] = value; } }
            public double AI_IgG_BRec { get { return (double)this["AI_IgG_BRec"]; } set { this["AI_IgG_BRec"] = value; } }
            public double AI_IgM_BRec { get { return (double)this["AI_IgM_BRec"]; } set { this["AI_IgM_BRec"] = value; } }
        }

        public partial class KrivkyIgGRow : DataRow
        {
            internal KrivkyIgGRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// X and Y default to NaN; the row's ID and ID_Kalibrace are read by column name.
            /// </summary>
            public double X { get { return (double)this["X"]; } set { this["X"] = value; } }
            public double Y { get { return (double)this["Y"]; } set { this["Y"] = value; } }
            public string Typ { get { return (string)this["Typ"]; } set { this["Typ"] = value; } }
        }

        public partial class KrivkyIgMRow : DataRow
        {
            internal KrivkyIgMRow(DataRowBuilder rb) : base(rb) { }
            public double X { get { return (double)this["X"]; } set { this["X"] = value; } }
            public double Y { get { return (double)this["Y"]; } set { this["Y"] = value; } }
            public string Typ { get { return (string)this["Typ"]; } set { this["Typ"] = value; } }
        }

        public partial class KrivkyIgGHodnotyRow : DataRow
        {
            internal KrivkyIgGHodnotyRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// NaN in any of these means the value was not set, since they default to NaN and
            /// FillBy maps NULL to NaN.
            /// </summary>
            public double X0 { get { return (double)this["X0"]; } set { this["X0"] = value; } }
            public double X1 { get { return (double)this["X1"]; } set { this["X1"] = value; } }
            public double X2 { get { return (double)this["X2"]; } set { this["X2"] = value; } }
            public double R { get { return (double)this["R"]; } set { this["R"] = value; } }
            public double R2 { get { return (double)this["R2"]; } set { this["R2"] = value; } }
        }

        public partial class KrivkyIgMHodnotyRow : DataRow
        {
            internal KrivkyIgMHodnotyRow(DataRowBuilder rb) : base(rb) { }
            public double X0 { get { return (double)this["X0"]; } set { this["X0"] = value; } }
            public double X1 { get { return (double)this["X1"]; } set { this["X1"] = value; } }
            public double X2 { get { return (double)this["X2"]; } set { this["X2"] = value; } }
            public double R { get { return (double)this["R"]; } set { this["R"] = value; } }
            public double R2 { get { return (double)this["R2"]; } set { this["R2"] = value; } }
        }

        public partial class KrivkyIgGKonstantyRow : DataRow
        {
            internal KrivkyIgGKonstantyRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Getters only; a coefficient stored as NULL reads as NaN, and the range columns and
            /// ID are read by column name.
            /// </summary>
            public double KoefA { get { return (double)this["KoefA"]; } }
            public double KoefB { get { return (double)this["KoefB"]; } }
            public double KoefC { get { return (double)this["KoefC"]; } }
        }

        public partial class KrivkyIgMKonstantyRow : DataRow
        {
            internal KrivkyIgMKonstantyRow(DataRowBuilder rb) : base(rb) { }
            public double KoefA { get { return (double)this["KoefA"]; } }
            public double KoefB { get { return (double)this["KoefB"]; } }
            public double KoefC { get { return (double)this["KoefC"]; } }
        }

        public partial class ReportFullOrderedRow : DataRow
        {
            internal ReportFullOrderedRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Getters only; the rows carry just the two ids, in the order in which the query
            /// sorted them.
            /// </summary>
            public int ID_Pacient { get { return (int)this["ID_Pacient"]; } }
            public int ID_Kalibrace { get { return (int)this["ID_Kalibrace"]; } }
        }
    }
}
