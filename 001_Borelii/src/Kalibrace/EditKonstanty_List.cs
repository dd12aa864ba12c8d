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
        private Button buttonSave;
        private Button buttonClose;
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
            ChangeLanguage();
            Text += " " + typ;
        }

        public void ChangeLanguage()
        {
            Text = ResourcesMan.GetResource("EditKonstanty_List.Title");
            buttonSave.Text = ResourcesMan.GetResource("EditKonstanty_List.buttonSave");
            buttonClose.Text = ResourcesMan.GetResource("EditKonstanty_List.buttonClose");
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            try
            {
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
            buttonSave = new Button();
            buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dataGridView1.Location = new Point(12, 12);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.Size = new Size(760, 300);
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
            Controls.Add(buttonSave);
            Controls.Add(buttonClose);
            Name = "EditKonstanty_List";
            StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
        }
    }
}
