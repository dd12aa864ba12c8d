using System;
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
            data.Pacient.Columns["DateCreate"].DefaultValue = DateTime.Today;
            dataGridView1.DataSource = data.Pacient;
            ChangeLanguage();
        }

        public DataGridViewSelectedRowCollection SelectedRows
        {
            get { return dataGridView1.SelectedRows; }
        }

        public void ChangeLanguage()
        {
            Text = ResourcesMan.GetResource("Patients.Title");
            buttonOK.Text = ResourcesMan.GetResource("Patients.buttonOK");
            buttonCancel.Text = ResourcesMan.GetResource("Patients.buttonCancel");
            foreach (DataGridViewColumn column in dataGridView1.Columns)
                column.HeaderText = ResourcesMan.GetResource("Patients." + column.DataPropertyName);
        }

        private void Patients_Load(object sender, EventArgs e)
        {
            dataGridView1.Columns["ID_Pacient"].Visible = false;
            ChangeLanguage();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            try
            {
                dataGridView1.EndEdit();
                BindingContext[data.Pacient].EndCurrentEdit();
                pacientTableAdapter.Update(data.Pacient);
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
            buttonOK = new Button();
            buttonCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.Location = new Point(12, 12);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.Size = new Size(560, 300);
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(416, 326);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(497, 326);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            CancelButton = buttonCancel;
            ClientSize = new Size(584, 361);
            Controls.Add(dataGridView1);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Name = "Patients";
            Load += new EventHandler(Patients_Load);
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
