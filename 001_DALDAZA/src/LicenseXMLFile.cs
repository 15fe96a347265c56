/*
 * Loads and saves a single License in crossroad.bin beside the assembly, or at a given path. The
 * file is an XML document that Rijndael.EncryptSimple encrypts as a whole, and each attribute
 * inside is encrypted again. After loading, the installation date becomes the earliest of a date
 * kept in the registry under HKLM, the creation time of the containing directory and the creation
 * time of the license file. ProgramCode is static, so it is shared by all instances and by
 * GetRealInstallationDate.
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
    public class LicenseXMLFile
    {
        private License license;

        private static string programCode = "XYZ";

        public static string ProgramCode
        {
            get { return programCode; }
            set { programCode = value; }
        }
        public string ConfigurationFileName
        {
            get { return configurationFileName; }
        }
        public License License
        {
            get { return license; }
            set { license = value; }
        }
        private string configurationFileName = "";
        public LicenseXMLFile(string programCode)
        {
            // Set before reading so that the License and the registry key name both use it.
            LicenseXMLFile.ProgramCode = programCode;
            string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            configurationFileName = Path.Combine(path, "crossroad.bin");
            ReadXMLFromFile();
            CorrectInstallDate(path);
        }
        /// <summary>
        /// ten kod służy do czasu okresu próbnego ... reset czasu przez ponowną instalację jest niemożliwy
        /// </summary>
        private void CorrectInstallDate(string currentAssemblyDirectoryName)
        {
            // The nested comparisons pick the smallest of the three dates; for example, registry
            // 30 days ago, directory 40 and file 35 give 40 days ago. When the registry gives its
            // 360-days-ago fallback, that date or an older one wins, so FullVersion is false
            // unless the license is activated.
            DateTime registerDate = GetRealInstallationDate();//jesli jest
            DateTime directoryNameDate = System.IO.Directory.GetCreationTime(currentAssemblyDirectoryName);
            DateTime crossroadDate = System.IO.File.GetCreationTime(configurationFileName);
            if (registerDate < directoryNameDate)
            {
                if (registerDate < crossroadDate)
                {
                    license.InstallationDate = registerDate;
                }
                else
                {
                    license.InstallationDate = crossroadDate;
                }
            }
            else
            {
                if (crossroadDate < directoryNameDate)
                {
                    license.InstallationDate = crossroadDate;
                }
                else
                {
                    license.InstallationDate = directoryNameDate;
                }
            }

        }
        
        public LicenseXMLFile(string path,string programCode)
        {
            LicenseXMLFile.ProgramCode = programCode;
            configurationFileName = path;
            ReadXMLFromFile();
            CorrectInstallDate(Path.GetDirectoryName(path));
        }

        public void ReadXMLFromFile()
        {
            // Starts from a default license so that a missing or unreadable file still leaves a
            // usable object.
            license = new License(ProgramCode);
            bool exist = false;
            exist = File.Exists(configurationFileName);
            if (!exist)
            {
                 try
                {
                    // A missing file gets the default written out, and any write error is
                    // swallowed.
                    SaveXMLToFile();
                }
                catch
                {
                    
                }
                return;
            }
            
            XmlTextReader xmlRead=null;
            // Any failure here is swallowed, leaving the default or the last License element
            // parsed so far.
            try
            {
                StreamReader sr = new StreamReader(configurationFileName);
                string text = sr.ReadToEnd();
                sr.Close();
                // The whole file text is decrypted first, then each attribute is decrypted again
                // below.
                text = Rijndael.DecryptSimple(text);
                // Turns the text back into UTF-16 bytes to match the Unicode encoding used by
                // SaveXMLToFile.
                System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(text));
                xmlRead = new XmlTextReader(stream);
                while (xmlRead.Read())
                {
                    switch (xmlRead.NodeType)
                    {
                        case XmlNodeType.Element: // The node is an element.

                            if (xmlRead.Name == "License")
                            {
                                License l = new License(
                                    Rijndael.DecryptSimple(xmlRead.GetAttribute("LicenseCode")).ToUpper(),
                                     Rijndael.DecryptSimple(xmlRead.GetAttribute("ComputerID")).ToUpper(),
                                     Rijndael.DecryptSimple(xmlRead.GetAttribute("EMail")).ToUpper(),
                                    DateTime.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("InstallationDate"))),
                                    DateTime.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("ActivationDate"))),
                                    Boolean.Parse(Rijndael.DecryptSimple(xmlRead.GetAttribute("IsActivated"))),
                                    ProgramCode
                                    );
                                // The stored installation date is replaced by the registry value,
                                // and CorrectInstallDate may then move it earlier.
                                l.InstallationDate = GetRealInstallationDate();
                                license = l;
                            }
                            break;
                    }
                }
                xmlRead.Close();
                stream.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds the XML in memory in UTF-16, encrypts the resulting string as a whole and
        /// overwrites the file with it. IsActivated is written through its getter, so a license
        /// bound to another computer is saved as False.
        /// </summary>
        public void SaveXMLToFile()
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            XmlTextWriter xmlWriter = new XmlTextWriter(stream, Encoding.Unicode);
            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement("Data");
            xmlWriter.WriteStartElement("License");
            xmlWriter.WriteStartAttribute("LicenseCode");
            xmlWriter.WriteString(Rijndael.EncryptSimple(license.LicenseCode.ToUpper()));
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("ComputerID");
            xmlWriter.WriteString(Rijndael.EncryptSimple(license.ComputerID.ToUpper()));
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("EMail");
            xmlWriter.WriteString(Rijndael.EncryptSimple(license.EMail.ToUpper()));
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("InstallationDate");
            xmlWriter.WriteString(Rijndael.EncryptSimple(license.InstallationDate.ToString()));
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("ActivationDate");
            xmlWriter.WriteString(Rijndael.EncryptSimple(license.ActivationDate.ToString()));
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteStartAttribute("IsActivated");
            xmlWriter.WriteString(Rijndael.EncryptSimple(license.IsActivated.ToString()));
            xmlWriter.WriteEndAttribute();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();

            xmlWriter.WriteEndDocument();

            xmlWriter.Flush();
            xmlWriter.Close();
            string t = System.Text.Encoding.Unicode.GetString(stream.ToArray());
            t = Rijndael.EncryptSimple(t);

            StreamWriter sw = new StreamWriter(configurationFileName);
            sw.Write(t);
            sw.Flush();
            sw.Close();
        }

        /// <summary>
        /// Reads the value from HKLM under a key name ending in the program code and decrypts it. A
        /// missing key makes OpenSubKey return null, so GetValue throws into the catch; that case,
        /// a missing value and an unparsable date all yield 360 days before today.
        /// </summary>
        public static DateTime GetRealInstallationDate()
        {
            DateTime result;
            string registerDate="";
            try
            {
                Microsoft.Win32.RegistryKey rootKey = Microsoft.Win32.Registry.LocalMachine;
                Microsoft.Win32.RegistryKey key = rootKey.OpenSubKey("Software\\AllaTix\\ReaIns"+LicenseXMLFile.ProgramCode);
                object ret = null;
                ret = key.GetValue("ReaInsDat");
                if (ret != null)
                {
                    registerDate = Rijndael.DecryptSimple(ret.ToString());
                }
                else
                {
                    registerDate = DateTime.Today.AddDays(-360).ToString("yyyy-MM-dd");;
                }
            }
            catch
            {
                registerDate = DateTime.Today.AddDays(-360).ToString("yyyy-MM-dd");;
            }
            if (!DateTime.TryParse(registerDate, out result))
            {
                result = DateTime.Today.AddDays(-360);
            }
            return result;
        }
    }
}
