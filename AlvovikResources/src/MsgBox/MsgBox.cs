using System.Windows.Forms;

namespace Alvovik.Resources.MsgBox
{
    public static class MsgBox
    {
        /// <summary>
        /// Show a message that is loaded from the loaded translation
        /// </summary>
        public static System.Windows.Forms.DialogResult Error(string key)
        {
            return MsgBox.Error(key, null);
        }

        /// <summary>
        /// The translated text comes first; a non-empty message is appended on a new line after it.
        /// </summary>
        public static System.Windows.Forms.DialogResult Error(string key, string message)
        {
            // The caption is also a translation key, so with no translation loaded the key name
            // appears as the title.
            return MessageBox.Show(ResourcesMan.GetResource(key) + (string.IsNullOrEmpty(message) ? "" : "\n" + message),  ResourcesMan.GetResource("MessageBox.ErrorLabel"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows an information message, not really usefull but keeps te appereance consistent
        /// </summary>
        public static System.Windows.Forms.DialogResult Information(string key)
        {
            return MessageBox.Show(ResourcesMan.GetResource(key), ResourcesMan.GetResource("MessageBox.InformationLabel"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Show a question
        /// </summary>
        public static System.Windows.Forms.DialogResult Question(string key, System.Windows.Forms.MessageBoxButtons buttons)
        {
            return MessageBox.Show(ResourcesMan.GetResource(key), ResourcesMan.GetResource("MessageBox.QuestionLabel"), buttons,  MessageBoxIcon.Question);
        }

        /// <summary>
        /// Show a warning message
        /// </summary>
        public static System.Windows.Forms.DialogResult Warning(string key, System.Windows.Forms.MessageBoxButtons buttons)
        {
            // Warnings use the Exclamation icon and the buttons the caller passes in, so the
            // returned DialogResult depends on those buttons.
            return MessageBox.Show(ResourcesMan.GetResource(key), ResourcesMan.GetResource("MessageBox.WarningLabel"), buttons, MessageBoxIcon.Exclamation);
        }



    }
}
