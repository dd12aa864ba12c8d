/*
 * Reads translation files named like "locales.<code>.txt" from a Translations folder beside the
 * executing assembly into a static key-to-text dictionary, and answers lookups from it.
 * GetAvailableTranslations offers entries shaped "<first line>-<code>", and LoadTranslation takes
 * such an entry back, using only the code after the last '-'. LoadTranslation clears the shared
 * dictionary, refills it from each matching file, and raises NewTranslationEvent on success.
 * GetResource reads that dictionary and falls back to the key itself.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace Alvovik.Resources
{
    public static class ResourcesMan
    {
        public delegate void NewTranslationDelegate(string NewLang);
        /// <summary>
        /// Raised only by a successful LoadTranslation, with "&lt;header&gt;-&lt;code&gt;", e.g.
        /// "Nederlands-nl".
        /// </summary>
        public static event NewTranslationDelegate NewTranslationEvent;

        /// <summary>
        /// Cleared at the start of every LoadTranslation, so a failed load leaves it empty or
        /// holding only the lines read before the failure.
        /// </summary>
        private static Dictionary<string, string> _dict = new Dictionary<string, string>();

        /// <summary>
        /// Set to the code before any file is searched, so it keeps the requested code even when
        /// loading fails.
        /// </summary>
        private static string currentLanguage;
        public static string CurrentLanguage
        {
            get { return ResourcesMan.currentLanguage; }
        }

        /// <summary>
        /// Get the directory where translation txts are stored
        /// </summary>
        public static string GetTranslationDirectory()
        {
            string dir = Assembly.GetExecutingAssembly().Location;
            // Location is the assembly's own file path, so the folder sits next to it rather than
            // beside the working directory.
            dir = Path.Combine(Path.GetDirectoryName(dir), "Translations");

            // Creating the folder keeps the Directory.GetFiles calls from failing on first run.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
                
            return dir;
        }

        /// <summary>
        /// Get all available translations
        /// </summary>
        public static List<string> GetAvailableTranslations()
        {
            List<string> translations = new List<string>();

            string[] files = Directory.GetFiles(GetTranslationDirectory(), "*.txt");
            foreach (string s in files)
            {
                string fileName = Path.GetFileName(s);
                if (fileName.StartsWith("locales."))
                {
                    // "locales.nl.txt" splits into "locales", "nl", "txt", so the code is "nl".
                    string[] split = fileName.Split('.');
                    if (split.Length < 2)
                        continue;

                    string ext = split[1];

                    StreamReader sr = null;
                    try
                    {
                        sr = new StreamReader(s, Encoding.UTF8);
                        // The first line is the display name, e.g. "Nederlands" with code "nl"
                        // gives "Nederlands-nl".
                        String header = sr.ReadLine();
                        if (header == null)
                            continue;

                        String newLang = header + "-" + ext;
                        // Two files with the same header and code yield a single entry.
                        if(!translations.Contains(newLang))
                            translations.Add(newLang);
                    }
                    catch
                    { }
                    finally
                    {
                        if (sr != null)
                            sr.Close();
                    }
                }
            }

            return translations;
        }

        /// <summary>
        /// Loads a translation for certain key
        /// </summary>
        public static bool LoadTranslation(string key)
        {
            _dict.Clear();

            StreamReader sr = null;

            string transDir = GetTranslationDirectory();
            string[] files = Directory.GetFiles(transDir, "*.txt");

            string langName = null;

            // Keeps the text after the last '-': "Nederlands-nl" gives "nl", and so does a display
            // name that itself contains '-'. With no '-', LastIndexOf returns -1 and the whole key
            // is kept.
            key = key.Substring(key.LastIndexOf('-') + 1);
            currentLanguage = key;

            foreach (string s in files)
            {
                string fileName = Path.GetFileName(s);
                if (fileName.StartsWith("locales."))
                {
                    string[] split = fileName.Split('.');
                    if (split.Length < 2)
                        continue;

                    // Every file with this code is loaded in turn; later files overwrite equal
                    // keys and supply the final header.
                    if (split[1] != key)
                        continue;

                    try
                    {
                        sr = new StreamReader(s, Encoding.UTF8);
                        langName = sr.ReadLine();
                        // An empty matching file ends the load as a failure with the dictionary
                        // already cleared.
                        if (langName == null)
                            return false;

                        string buffer = "";
                        string value = "";
                        while ((buffer = sr.ReadLine()) != null)
                        {
                            // Lines whose trimmed text starts with "//" are comments.
                            if (buffer.Trim().StartsWith("//"))
                                continue;

                            // Splitting at the first '=' lets values contain '='; keys are not
                            // trimmed, so "a = b" stores key "a " with value " b". Lines with no
                            // '=' are ignored.
                            int pos = buffer.IndexOf('=');
                            if (pos != -1)
                            {
                                value = buffer.Substring(pos + 1);
                                buffer = buffer.Remove(pos);
                                _dict[buffer] = value;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // Logging is forced on just to record this exception, then restored to its
                        // previous setting.
                        bool logEnabled = Alvovik.Logging.Log.Enable;
                        Alvovik.Logging.Log.Enable = true;
                        Alvovik.Logging.Log.WriteException(e);
                        MessageBox.Show(e.Message, "LoadTranslations:" + key, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Alvovik.Logging.Log.Enable = logEnabled;
                        return false;
                    }
                    finally
                    {
                        if (sr != null)
                            sr.Close();
                    }
                }
            }

            // With no matching file nothing is announced and the call reports failure.
            if (langName == null)
                return false;

            if (NewTranslationEvent != null)
                NewTranslationEvent(langName + "-" + key);

            return true;
        }

        /// <summary>
        /// Get a certain string resource
        /// </summary>
        public static string GetResource(string key)
        {
            // A missing key returns the key itself, so untranslated text shows its key instead of
            // failing.
            if (_dict.ContainsKey(key))
            {
                return _dict[key];
            }
            else
            {
                return key;
            }
        }
    }
}
