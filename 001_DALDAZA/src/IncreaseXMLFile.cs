/*
 * Keeps the list of Increase entries in increase.xml beside the library assembly, with every
 * attribute value encrypted through Rijndael.EncryptSimple and read back through DecryptSimple.
 * The constructor fixes the path and loads the file at once, so increaseList is ready after
 * construction. Callers change increaseList directly and then call SaveXMLToFile, which rewrites
 * the whole file from the list. ReadXMLFromFile replaces the list, so any unsaved entries are
 * dropped.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Xml;
using System.Reflection;
using System.IO;

namespace DALDAZA
{
    /// <summary>
    /// Kody dodatkowego czasu (Increase) w increase.xml, zaszyfrowane jak daylimit.xml.
    /// </summary>
    public class IncreaseXMLFile
    {
        public string ConfigurationFileName
        {
            get { return configurationFileName; }
        }
        private string configurationFileName = "";

        public BindingList<Increase> increaseList;

        public IncreaseXMLFile()
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            configurationFileName = Path.Combine(path, "increase.xml");
            ReadXMLFromFile();
        }

        public void ReadXMLFromFile()
        {
            increaseList = new BindingList<Increase>();
            // A missing file is not an error: the list simply stays empty.
            if (!File.Exists(configurationFileName))
            {
                return;
            }
            XmlTextReader xmlRead = new XmlTextReader(configurationFileName);
            try
            {
                while (xmlRead.Read())
                {
                    if (xmlRead.NodeType == XmlNodeType.Element && xmlRead.Name == "Increase")
                    {
                        // Each attribute is decrypted to text and then parsed. A value that fails
                        // to decrypt or parse throws out of the loop, and the finally block still
                        // closes the reader, leaving the entries read so far in the list.
                        increaseList.Add(new Increase(
                            Rijndael.DecryptSimple(xmlRead.GetAttribute("Code")),
                            int.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("Time"))),
                            DateTime.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("ExpireDate"))),
                            Rijndael.DecryptSimple(xmlRead.GetAttribute("Description")),
                            Boolean.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("WasPrinted")))));
                    }
                }
            }
            finally
            {
                xmlRead.Close();
            }
        }

        public void SaveXMLToFile()
        {
            XmlTextWriter xmlWriter = new XmlTextWriter(configurationFileName, Encoding.Unicode);
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Data");
            foreach (Increase i in increaseList)
            {
                xmlWriter.WriteStartElement("Increase");
                xmlWriter.WriteAttributeString("Code", Rijndael.EncryptSimple(i.Code));
                xmlWriter.WriteAttributeString("Time", Rijndael.EncryptSimple(i.Time.ToString()));
                // ExpireDate is written with DateTime.ToString() in the current culture and read
                // back by DateTime.Parse, so the round trip relies on the same culture and keeps
                // no fractions of a second.
                xmlWriter.WriteAttributeString("ExpireDate", Rijndael.EncryptSimple(i.ExpireDate.ToString()));
                xmlWriter.WriteAttributeString("Description", Rijndael.EncryptSimple(i.Description));
                xmlWriter.WriteAttributeString("WasPrinted", Rijndael.EncryptSimple(i.WasPrinted.ToString()));
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            xmlWriter.Close();
        }
    }
}
