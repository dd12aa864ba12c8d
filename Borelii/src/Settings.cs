/*
 * Keeps application settings as static string key/value pairs, loaded once from Settings.xml
 * beside the executing assembly and written back by Update. The file uses the
 * configuration/appSettings/add layout with key and value attributes. Every typed property goes
 * through GetValue and SetValue. A getter that finds no value stores its default, so the next
 * Update writes defaults into the file too. Changes stay in memory only until Update is called.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Reflection;
using System.Collections.Specialized;
using System.Security;

namespace Borelii
{
    /// <summary>
    /// Microsoft Config File
    /// </summary>
    public class Settings
    {
        private static NameValueCollection m_settings;
        private static string m_settingsPath = Path.Combine(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location), "Settings.xml");
        public static string ApplicationLanguage
        {
            get { return GetValue("ApplicationLanguage",""); }
            set { SetValue("ApplicationLanguage", value.ToString()); }
        }
        #region Export CSV
        public static string ExportCSV_LastPath
        {
            // The default is the program's folder.
            get { return GetValue("ExportCSV_LastPath", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)); }
            set { SetValue("ExportCSV_LastPath", value.ToString()); }
        }
        public static string ExportCSV_Separator
        {
            get { return GetValue("ExportCSV_Separator", ";"); }
            set { SetValue("ExportCSV_Separator", value.ToString()); }
        }
        public static bool ExportCSV_Hlavicku
        {
            // The value is stored as bool.ToString text, so bool.Parse throws if the file holds
            // anything other than a boolean word.
            get { return bool.Parse(GetValue("ExportCSV_Hlavicku", true.ToString())); }
            set { SetValue("ExportCSV_Hlavicku", value.ToString()); }
        }
        public static string ExportCSV_Uvozovky
        {
            get { return GetValue("ExportCSV_Uvozovky", @""""); }
            set { SetValue("ExportCSV_Uvozovky", value.ToString()); }
        }
        #endregion

        /// <summary>
        /// Runs before the first use of any member. With no file, the collection starts empty and
        /// every getter falls back to its default.
        /// </summary>
        static Settings()
        {
            m_settings = new NameValueCollection();
            if (File.Exists(m_settingsPath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external resources referenced from the
                // file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(m_settingsPath);
                XmlElement settingsNode = xmlDoc.DocumentElement;

                var nodes = settingsNode.SelectNodes("/configuration/appSettings/add");
                foreach (XmlNode node in nodes)
                {
                    // NameValueCollection.Add appends to an existing key, so a key repeated in the
                    // file reads back as its values joined by commas.
                    m_settings.Add(node.Attributes["key"].Value, node.Attributes["value"].Value);
                }
            }
        }

        public static void SetValue(string key, string val)
        {
            try
            {
                m_settings.Set(key, val);
            }
            catch
            {
                m_settings.Add(key, val);
            }
        }

        public static string GetValue(string key, string defalutValue)
        {
            try
            {
                string val = m_settings[key];
                // A missing key is stored with its default so that Update will persist it.
                if (val == null)
                    Settings.SetValue(key, defalutValue);
                return (val != null) ? val : defalutValue;
            }
            catch
            {
                SetValue(key, defalutValue);
                return defalutValue;
            }
        }

        /// <summary>
        /// Rewrites the whole file from the in-memory collection, replacing its previous contents.
        /// </summary>
        public static void Update()
        {
            XmlTextWriter textWriter = new XmlTextWriter(m_settingsPath, Encoding.UTF8);

            textWriter.Formatting = Formatting.Indented;
            textWriter.WriteStartDocument();

            textWriter.WriteStartElement("configuration");
            textWriter.WriteStartElement("appSettings");

            for (int j = 0; j < m_settings.Count; j++)
            {
                textWriter.WriteStartElement("add");

                textWriter.WriteStartAttribute("key", string.Empty);
                // WriteRaw writes text unescaped, so the text is escaped with
                // SecurityElement.Escape first to keep quotes, ampersands and angle brackets from
                // breaking the attribute.
                textWriter.WriteRaw(SecurityElement.Escape(m_settings.GetKey(j)));
                textWriter.WriteEndAttribute();
                textWriter.WriteStartAttribute("value", string.Empty);
                textWriter.WriteRaw(SecurityElement.Escape(m_settings.Get(j)));
                textWriter.WriteEndAttribute();

                textWriter.WriteEndElement();
            }

            textWriter.WriteEndElement();
            textWriter.WriteEndElement();
            textWriter.Close();
        }
    }
}
