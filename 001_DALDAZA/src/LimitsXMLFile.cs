/*
 * Stores per-user daily limits in limits.xml next to the library assembly, with each attribute
 * encrypted through Rijndael. The file keeps limits in whole minutes while Limit.LimitPerDay holds
 * seconds, so reading multiplies by 60 and saving divides by 60. The constructor loads the file;
 * callers edit limitList, look entries up with GetLimitForUser and write everything back with
 * SaveXMLToFile.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Xml;
using System.Reflection;
using System.IO;

namespace DALDAZA
{
    /// <summary>
    /// Dzienne limity użytkowników w limits.xml, zaszyfrowane jak daylimit.xml. Minuty na dysku,
    /// sekundy w pamięci.
    /// </summary>
    public class LimitsXMLFile
    {
        public string ConfigurationFileName
        {
            get { return configurationFileName; }
        }
        private string configurationFileName = "";

        public BindingList<Limit> limitList;

        public LimitsXMLFile()
        {
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            configurationFileName = Path.Combine(path, "limits.xml");
            ReadXMLFromFile();
        }

        public void ReadXMLFromFile()
        {
            // Every read starts a fresh list: a missing file yields no limits, and earlier
            // in-memory changes are dropped.
            limitList = new BindingList<Limit>();
            if (!File.Exists(configurationFileName))
            {
                return;
            }
            XmlTextReader xmlRead = new XmlTextReader(configurationFileName);
            try
            {
                while (xmlRead.Read())
                {
                    if (xmlRead.NodeType == XmlNodeType.Element && xmlRead.Name == "Limit")
                    {
                        limitList.Add(new Limit(
                            Rijndael.DecryptSimple(xmlRead.GetAttribute("UserName")),
                            int.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("LimitPerDay"))) * 60,
                            Rijndael.DecryptSimple(xmlRead.GetAttribute("Description"))));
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
            foreach (Limit l in limitList)
            {
                xmlWriter.WriteStartElement("Limit");
                xmlWriter.WriteAttributeString("UserName", Rijndael.EncryptSimple(l.UserName.ToUpper()));
                // Integer division drops leftover seconds: 150 seconds is saved as 2 minutes and
                // comes back as 120.
                xmlWriter.WriteAttributeString("LimitPerDay", Rijndael.EncryptSimple((l.LimitPerDay / 60).ToString()));
                xmlWriter.WriteAttributeString("Description", Rijndael.EncryptSimple(l.Description));
                xmlWriter.WriteEndElement();
            }
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();
            xmlWriter.Flush();
            xmlWriter.Close();
        }

        public Limit GetLimitForUser(string userName)
        {
            // Names are compared upper-cased on both sides, so user1 finds USER1. With several
            // entries for one user the first in list order wins, and no match returns null.
            return limitList.Where((x) => { return x.UserName == userName.ToUpper(); }).FirstOrDefault();
        }
    }
}
