/*
 * Patient picker and entry form. The constructor loads the whole Pacient table into a read-only
 * grid, with multi-select only when vyber is true. Add puts a new row into the in-memory table and
 * selects it. OK writes every added row through the adapter and closes with OK only if that
 * succeeds; the caller then reads SelectedRows. Cancel closes without writing, so rows added in
 * the session are dropped along with the data set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alvovik.Resources;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;

namespace Borelii.Pacienti
{
    /// <summary>
    /// Lists the patients and takes new ones (RC, name, surname; created today). OK saves the new
    /// patients, so each selected row carries its database id.
    /// </summary>
    public class Patients : Form
    {
        private DataGridView dataGridView1;
        private Label labelRC;
        private TextBox textBoxRC;
        private Label labelJmeno;
        private TextBox textBoxJmeno;
        private Label labelPrijmeni;
        private TextBox textBoxPrijmeni;
        private Button buttonAdd;
        private Button buttonOK;
        private Button buttonCancel;
        private readonly dataDataSet data = new dataDataSet();
        private readonly PacientTableAdapter pacientTableAdapter = new PacientTableAdapter();

        /// <param name="vyber">The dialog is used to pick patients, several at once.</param>
        public Patients(bool vyber)
        {
            InitializeComponent();
            dataGridView1.MultiSelect = vyber;
            pacientTableAdapter.Fill(data.Pacient);
            dataGridView1.DataSource = data.Pacient;
            ChangeLanguage();
        }

        /// <summary>
        /// The grid's own live collection; each item's DataBoundItem is a DataRowView over a
        /// Pacient row.
        /// </summary>
        public DataGridViewSelectedRowCollection SelectedRows
        {
            get { return dataGridView1.SelectedRows; }
        }

        public void ChangeLanguage()
        {
            Text = ResourcesMan.GetResource("Patients.Title");
            labelRC.Text = ResourcesMan.GetResource("Patients.RC");
            labelJmeno.Text = ResourcesMan.GetResource("Patients.Jmeno");
            labelPrijmeni.Text = ResourcesMan.GetResource("Patients.Prijmeni");
            buttonAdd.Text = ResourcesMan.GetResource("Patients.buttonAdd");
            buttonOK.Text = ResourcesMan.GetResource("Patients.buttonOK");
            buttonCancel.Text = ResourcesMan.GetResource("Patients.buttonCancel");
            // Each header comes from the resource named after its bound column, so only columns
            // present at call time are relabelled. Load calls this again after hiding the ID
            // column.
            foreach (DataGridViewColumn column in dataGridView1.Columns)
                column.HeaderText = ResourcesMan.GetResource("Patients." + column.DataPropertyName);
        }

        private void Patients_Load(object sender, EventArgs e)
        {
            dataGridView1.Columns["ID_Pacient"].Visible = false;
            ChangeLanguage();
        }

        /// <summary>
        /// Adds the typed patient to the list and selects it; it is saved with OK.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // Today's date is stored as the creation date, and the row stays in the Added state
            // until OK.
            dataDataSet.PacientRow row = data.Pacient.AddPacientRow(textBoxRC.Text, textBoxJmeno.Text, textBoxPrijmeni.Text, DateTime.Today);
            dataGridView1.ClearSelection();
            // Finds the grid row bound to the new DataRow by reference, because its position in
            // the grid is not tracked.
            foreach (DataGridViewRow gridRow in dataGridView1.Rows)
                if (((DataRowView)gridRow.DataBoundItem).Row == row)
                    gridRow.Selected = true;
            textBoxRC.Clear();
            textBoxJmeno.Clear();
            textBoxPrijmeni.Clear();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                pacientTableAdapter.Update(data.Pacient);
                // Set only after Update succeeds. On an error the message is shown and the dialog
                // stays open with the rows still pending.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            labelRC = new Label();
            textBoxRC = new TextBox();
            labelJmeno = new Label();
            textBoxJmeno = new TextBox();
            labelPrijmeni = new Label();
            textBoxPrijmeni = new TextBox();
            buttonAdd = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.Location = new Point(12, 12);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.ReadOnly = true;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(560, 270);
            labelRC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelRC.Location = new Point(12, 290);
            labelRC.Name = "labelRC";
            labelRC.Size = new Size(150, 15);
            textBoxRC.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            textBoxRC.Location = new Point(12, 306);
            textBoxRC.Name = "textBoxRC";
            textBoxRC.Size = new Size(150, 20);
            labelJmeno.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelJmeno.Location = new Point(168, 290);
            labelJmeno.Name = "labelJmeno";
            labelJmeno.Size = new Size(150, 15);
            textBoxJmeno.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            textBoxJmeno.Location = new Point(168, 306);
            textBoxJmeno.Name = "textBoxJmeno";
            textBoxJmeno.Size = new Size(150, 20);
            labelPrijmeni.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            labelPrijmeni.Location = new Point(324, 290);
            labelPrijmeni.Name = "labelPrijmeni";
            labelPrijmeni.Size = new Size(150, 15);
            textBoxPrijmeni.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            textBoxPrijmeni.Location = new Point(324, 306);
            textBoxPrijmeni.Name = "textBoxPrijmeni";
            textBoxPrijmeni.Size = new Size(150, 20);
            buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonAdd.Location = new Point(480, 304);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(92, 23);
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(416, 346);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(497, 346);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(584, 381);
            Controls.Add(dataGridView1);
            Controls.Add(labelRC);
            Controls.Add(textBoxRC);
            Controls.Add(labelJmeno);
            Controls.Add(textBoxJmeno);
            Controls.Add(labelPrijmeni);
            Controls.Add(textBoxPrijmeni);
            Controls.Add(buttonAdd);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Name = "Patients";
            StartPosition = FormStartPosition.CenterScreen;
            Load += new EventHandler(Patients_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
