/*
 * Loads and saves settings.xml, whose only value is the IsDebug flag in the Value attribute of an
 * IsDebug element, and copies that flag into the static Constans.IsDebug; a missing file is
 * created from the current value.
 */
using System;
using System.Text;
using System.Xml;
using System.Reflection;
using System.IO;


namespace DALDAZA
{
    public class SettingsXMLFile
    {
        public string ConfigurationFileName
        {
            get { return configurationFileName; }
        }
        private string configurationFileName = "";

        public SettingsXMLFile()
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            configurationFileName = Path.Combine(path, "settings.xml");
            ReadXMLFromFile();
        }
        /// <summary>
        /// Uses the given full file path instead of the assembly directory.
        /// </summary>
        public SettingsXMLFile(string path)
        {
            configurationFileName = path;
            ReadXMLFromFile();
        }
        public void ReadXMLFromFile()
        {
            if (!File.Exists(configurationFileName))
            {
                SaveXMLToFile();
                return;
            }
            // Other elements are ignored, and if several IsDebug elements appear, the last one
            // read wins.
            XmlTextReader xmlRead = new XmlTextReader(configurationFileName);
            try
            {
                while (xmlRead.Read())
                {
                    switch (xmlRead.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.

                            if (xmlRead.Name == "IsDebug")
                            {
                                bool isDebug = Constans.IsDebug;
                                // TryParse sets its out argument to false on failure, so a missing
                                // or unparsable Value sets Constans.IsDebug to false rather than
                                // keeping the earlier value.
                                Boolean.TryParse(xmlRead.GetAttribute("Value"), out isDebug);
                                Constans.IsDebug = isDebug;
                            }
                            break;
                    }
                }
            }
            finally
            {
                xmlRead.Close();
            }
        }

        /// <summary>
        /// Overwrites the file in UTF-16 with a Data root holding one IsDebug element whose Value
        /// is True or False.
        /// </summary>
        public void SaveXMLToFile()
        {
            XmlTextWriter xmlWriter = new XmlTextWriter(configurationFileName, Encoding.Unicode);
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Data");
             xmlWriter.WriteStartElement("IsDebug");
            xmlWriter.WriteStartAttribute("Value");
            xmlWriter.WriteString(Constans.IsDebug.ToString());
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            xmlWriter.Flush();
            xmlWriter.Close();
        }

    }
}
