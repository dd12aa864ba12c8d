/*
 * Modal password prompt whose OK and Cancel buttons close it through their DialogResult. The
 * caller then reads ZadaneHeslo, which hashes whatever the masked box holds at that moment.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Alvovik.Resources;

namespace Borelii.Kalibrace
{
    /// <summary>
    /// Asks for the password that guards the kit constants.
    /// </summary>
    public class FormHeslo : Form
    {
        private Label labelHeslo;
        private TextBox textBoxHeslo;
        private Button buttonOK;
        private Button buttonCancel;

        public FormHeslo()
        {
            InitializeComponent();
            // Needs the controls created by InitializeComponent, hence the order.
            ChangeLanguage();
        }

        /// <summary>
        /// MD5 hash of the typed password, as lower-case hexadecimal text.
        /// </summary>
        public string ZadaneHeslo
        {
            get
            {
                using (MD5 md5 = MD5.Create())
                {
                    StringBuilder hash = new StringBuilder();
                    // MD5 gives 16 bytes, and "x2" writes each one as two lower-case hex digits.
                    // So byte 10 becomes "0a", and the result is always 32 characters, even for an
                    // empty box.
                    foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(textBoxHeslo.Text)))
                        hash.Append(b.ToString("x2"));
                    return hash.ToString();
                }
            }
        }

        public void ChangeLanguage()
        {
            Text = ResourcesMan.GetResource("FormHeslo.Title");
            labelHeslo.Text = ResourcesMan.GetResource("FormHeslo.labelHeslo");
            buttonOK.Text = ResourcesMan.GetResource("FormHeslo.buttonOK");
            buttonCancel.Text = ResourcesMan.GetResource("FormHeslo.buttonCancel");
        }

        private void InitializeComponent()
        {
            labelHeslo = new Label();
            textBoxHeslo = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            labelHeslo.AutoSize = true;
            labelHeslo.Location = new Point(12, 15);
            labelHeslo.Name = "labelHeslo";
            textBoxHeslo.Location = new Point(100, 12);
            textBoxHeslo.Name = "textBoxHeslo";
            textBoxHeslo.PasswordChar = '*';
            textBoxHeslo.Size = new Size(170, 20);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(114, 45);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(195, 45);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(284, 80);
            Controls.Add(labelHeslo);
            Controls.Add(textBoxHeslo);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormHeslo";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
