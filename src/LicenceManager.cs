/*
 * Keeps string settings as child elements of a settings root in one XML file beside the
 * executable. Every call reloads the file, and Set saves it after each change, so nothing is
 * cached and the first Set creates the file. Get and GetAll fall back to a default or an empty
 * dictionary when the file is missing. Clear deletes the file, and Demo fills six keys through
 * Set.
 */
using System;
using System.IO;
using System.Xml.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

namespace CV_REJESTR
{
    public static class LicenceManager
    {
        private static readonly string cfile = "CV_REJESTR.USER.XML";

        /// <summary>
        /// Application.StartupPath is absolute, so fileName is rooted and the Path.Combine for
        /// filePath returns it unchanged.
        /// </summary>
        private static readonly string fileName = Path.Combine(Application.StartupPath, cfile);
        private static readonly string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName); 

        public static void Set(string key, string value)
        {
            XDocument doc; 
            if (File.Exists(filePath))
            {
                doc = XDocument.Load(filePath);
            }
            else
            {
                doc = new XDocument(new XElement("settings"));
            }

            // The key becomes an XName, so it must be a valid XML element name or the lookup
            // throws; only the first element with that name is updated.
            var element = doc.Root.Element(key);
            if (element == null)
            {
                doc.Root.Add(new XElement(key, value));
            }
            else
            {
                element.Value = value;
            }

            doc.Save(filePath);
        }

        public static string Get(string key, string defaultValue = null)
        {
            if (!File.Exists(filePath))
                return defaultValue;

            var doc = XDocument.Load(filePath);
            var element = doc.Root.Element(key);
            return element != null ? element.Value : defaultValue;
        }

        public static void Clear()
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
                // The message shows only when there was a file to delete; with no file the call
                // does nothing.
                MessageBox.Show("Wszystkie ustawienia zostały usunięte.", "Ustawienia", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public static void Demo()
        {
            string user_info = "demo";
            string user_nip = "000-00-00-000";
            string user_login = "demo";
            string user_pass = "demo";
            string user_enid = "";
            string user_logo = ""; 
           

            // Each Set loads and saves the file again, so this writes it six times.
            Set("user_info", user_info);
            Set("user_nip", user_nip);
            Set("user_login", user_login);
            Set("user_pass", user_pass);
            Set("user_enid", user_enid);
            Set("user_logo", user_logo); 
        }

        public static Dictionary<string,string> GetAll()
        {
            var dict = new Dictionary<string, string>();
             
            if (!File.Exists(filePath))
                return dict;

            var doc = XDocument.Load(filePath);
            foreach (var element in doc.Root.Elements())
            {
                // The indexer overwrites, so when two elements share a name the later value wins,
                // while Get returns the earlier one.
                dict[element.Name.LocalName] = element.Value;
            }

            return dict;
        }
    }
}
