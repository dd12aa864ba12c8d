/*
 * Edits one of two kit-constant tables in a grid bound directly to a DataTable. The IgG table is
 * used when IgG is asked for, and the IgM table otherwise. Add and Delete only change rows in
 * memory. Save commits the open edit and then has the adapter write all pending inserts, updates
 * and deletes. A failed save leaves the changes in the table, so Save can be tried again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alvovik.Resources;
using Borelii.Databaze;
using Borelii.Databaze.dataDataSetTableAdapters;

namespace Borelii.Kalibrace
{
    /// <summary>
    /// Lists the IgG or IgM kit constants in an editable grid and saves added, changed and deleted
    /// rows.
    /// </summary>
    public class EditKonstanty_List : Form
    {
        private DataGridView dataGridView1;
        private Button buttonAdd;
        private Button buttonDelete;
        private Button buttonSave;
        private Button buttonClose;
        /// <summary>
        /// Set in the constructor as a pair with table. Save hands table to this adapter, so both
        /// must come from the same branch.
        /// </summary>
        private readonly TableAdapterBase adapter;
        private readonly DataTable table;

        public EditKonstanty_List(TypTable typ)
        {
            InitializeComponent();
            dataDataSet data = new dataDataSet();
            if (typ == TypTable.IgG)
            {
                KrivkyIgGKonstantyTableAdapter igG = new KrivkyIgGKonstantyTableAdapter();
                igG.Fill(data.KrivkyIgGKonstanty);
                adapter = igG;
                table = data.KrivkyIgGKonstanty;
            }
            else
            {
                KrivkyIgMKonstantyTableAdapter igM = new KrivkyIgMKonstantyTableAdapter();
                igM.Fill(data.KrivkyIgMKonstanty);
                adapter = igM;
                table = data.KrivkyIgMKonstanty;
            }
            dataGridView1.DataSource = table;
            // The columns are made anew whenever the binding is; the database numbers the IDs.
            dataGridView1.DataBindingComplete += (sender, e) => dataGridView1.Columns["ID"].ReadOnly = true;
            ChangeLanguage();
            // Runs after ChangeLanguage, which overwrites Text, so the type suffix survives.
            Text += " " + typ;
        }

        public void ChangeLanguage()
        {
            Text = ResourcesMan.GetResource("EditKonstanty_List.Title");
            buttonAdd.Text = ResourcesMan.GetResource("EditKonstanty_List.buttonAdd");
            buttonDelete.Text = ResourcesMan.GetResource("EditKonstanty_List.buttonDelete");
            buttonSave.Text = ResourcesMan.GetResource("EditKonstanty_List.buttonSave");
            buttonClose.Text = ResourcesMan.GetResource("EditKonstanty_List.buttonClose");
        }

        /// <summary>
        /// Appends a row to the table; its values are typed into the grid, starting at KoefA.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            table.Rows.Add(table.NewRow());
            // AllowUserToAddRows is off, so there is no placeholder row and the last grid row is
            // the one just appended.
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["KoefA"];
            dataGridView1.Focus();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty. Deleting a row added since the last save
            // removes it outright. A loaded row is only marked, so Update sends a delete for it.
            if (dataGridView1.CurrentRow != null)
                ((DataRowView)dataGridView1.CurrentRow.DataBoundItem).Row.Delete();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // EndEdit pushes the open cell into the row view, and EndCurrentEdit commits that
                // row to the table. Without both, the last typed value would be missing from
                // Update.
                dataGridView1.EndEdit();
                BindingContext[table].EndCurrentEdit();
                adapter.Update(table);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, ex.Source);
            }
        }

        private void InitializeComponent()
        {
            dataGridView1 = new DataGridView();
            buttonAdd = new Button();
            buttonDelete = new Button();
            buttonSave = new Button();
            buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.Location = new Point(12, 12);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(760, 300);
            buttonAdd.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonAdd.Location = new Point(454, 326);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(75, 23);
            buttonAdd.Click += new EventHandler(buttonAdd_Click);
            buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonDelete.Location = new Point(535, 326);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new Size(75, 23);
            buttonDelete.Click += new EventHandler(buttonDelete_Click);
            buttonSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonSave.Location = new Point(616, 326);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new Size(75, 23);
            buttonSave.Click += new EventHandler(buttonSave_Click);
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new Point(697, 326);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(75, 23);
            CancelButton = buttonClose;
            ClientSize = new Size(784, 361);
            Controls.Add(dataGridView1);
            Controls.Add(buttonAdd);
            Controls.Add(buttonDelete);
            Controls.Add(buttonSave);
            Controls.Add(buttonClose);
            Name = "EditKonstanty_List";
            StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
