using System;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Xml;

namespace MergeExcelData
{
	/// <summary>
	/// Lista parametrów zwiazanych z kopiowaniem zawartości arkuszy
	/// </summary>
    public class ExcelCopyDefXMLList
    {
		/// <summary>
		/// Lista parametrów kopiowania arkuszy
		/// </summary>
		public BindingList<ExcelCopyDef> list;

		/// <summary>
		/// Parametry zwiazane ze źródłem kopiowania arkuszy
		/// </summary>
		public ExcelCopyPath excelCopyPath;

		/// <summary>
		/// Nazwa pliku XML
		/// </summary>
		public String ConfigurationFileName
        {
            get
            {
                return configurationFileName;
            }
            set
            {
                configurationFileName = value;
            }
        }

        private String configurationFileName = "";

		/// <summary>
		/// Konstruktor
		/// </summary>
        public ExcelCopyDefXMLList()
        {
            list = new BindingList<ExcelCopyDef>();
	        excelCopyPath = new ExcelCopyPath();

            // The field is always "" at this point, so construction never reads the file. Callers
            // set ConfigurationFileName and then call ReadXMLFromFile.
            if (configurationFileName != "")
            {
                ReadXMLFromFile();
            }
        }
  
		/// <summary>
		/// Odczytanie XML z pliku konfiguracyjnego
		/// </summary>
        public void ReadXMLFromFile()
        {
            // A missing file is not an error; the list and paths keep their current contents.
            Boolean exist = false;
            exist = File.Exists(configurationFileName);

            if (exist == false)
            {
                return;
            }

            XmlTextReader reader = new XmlTextReader(configurationFileName);
            // Keeps the reader from fetching DTDs or other external resources named in the file.
            reader.XmlResolver = null;

            while (reader.Read())
            {
                XmlNodeType nType = reader.NodeType;
                if (nType == XmlNodeType.Element)
                {
	                if (reader.Name == "ExcelCopyDef")
	                {
						// Each attribute must be present. A missing one makes GetAttribute return
						// null, and ToUpper then throws. Sheets and cells are upper-cased here and
						// on save, so saved names compare case-insensitively.
						ExcelCopyDef encyc =
							 new ExcelCopyDef(
								   reader.GetAttribute("SheetFrom").ToUpper(),
								   reader.GetAttribute("CellFrom").ToUpper(),
								   reader.GetAttribute("SheetTo").ToUpper(),
								   reader.GetAttribute("CellTo").ToUpper(),
								   reader.GetAttribute("Description")
								   );

			                // Rules are appended to what the list already holds. Reading twice
			                // without clearing gives duplicates.
			                list.Add(encyc);
	                }
	                else
	                {
		                if (reader.Name == "ExcelCopyPath")
						{
							// If there are several ExcelCopyPath elements, the last one wins.
							// Boolean.Parse throws on a missing value or on text other than
							// True/False.
							excelCopyPath =
								new ExcelCopyPath(
									reader.GetAttribute("SourcePath"),
									reader.GetAttribute("DestinationFile"),
									Boolean.Parse(reader.GetAttribute("Overwrite")),
									Boolean.Parse(reader.GetAttribute("OpenAfterFinishing")),
									Boolean.Parse(reader.GetAttribute("ShowWindow")),
									Boolean.Parse(reader.GetAttribute("DontRemove"))
									);
		                }
	                }
                }
            }

            // Close is not reached if parsing throws, so the file can stay open.
            reader.Close();
        }

		/// <summary>
		/// Zapisa XML do pliku konfiguracyjnego
		/// </summary>
        public void SaveXMLToFile()
        {
			// Writes UTF-16 and replaces any existing file at this path.
			XmlTextWriter reader = new XmlTextWriter(configurationFileName, System.Text.Encoding.Unicode);
			try
			{
				reader.WriteStartDocument();
				reader.WriteStartElement("Data");
                foreach (var encyc in list)
                {
                    // Rules with any empty or unset field are dropped on save, so half-filled grid
                    // rows vanish on reload.
                    if (!String.IsNullOrEmpty(encyc.CellFrom) && !String.IsNullOrEmpty(encyc.CellTo)
                           && !String.IsNullOrEmpty(encyc.SheetFrom) && !String.IsNullOrEmpty(encyc.SheetTo)
                           && !String.IsNullOrEmpty(encyc.Description))
                    {
                        reader.WriteStartElement("ExcelCopyDef");
                        reader.WriteStartAttribute("SheetFrom");
                        reader.WriteString(encyc.SheetFrom.ToUpper());
                        reader.WriteEndAttribute();
                        reader.WriteStartAttribute("CellFrom");
                        reader.WriteString(encyc.CellFrom.ToUpper());
                        reader.WriteEndAttribute();
                        reader.WriteStartAttribute("SheetTo");
                        reader.WriteString(encyc.SheetTo.ToUpper());
                        reader.WriteEndAttribute();
                        reader.WriteStartAttribute("CellTo");
                        reader.WriteString(encyc.CellTo.ToUpper());
                        reader.WriteEndAttribute();
                        reader.WriteStartAttribute("Description");
                        reader.WriteString(encyc.Description);
                        reader.WriteEndAttribute();
                        reader.WriteEndElement();
                    }
                }

                // Written once after all rules. The reader takes attributes by name, so their order
                // here does not matter.
                reader.WriteStartElement("ExcelCopyPath");
                reader.WriteStartAttribute("DestinationFile");
                reader.WriteString(excelCopyPath.DestinationFile);
                reader.WriteEndAttribute();
                reader.WriteStartAttribute("SourcePath");
                reader.WriteString(excelCopyPath.SourcePath);
                reader.WriteEndAttribute();
                reader.WriteStartAttribute("Overwrite");
                // bool.ToString gives "True"/"False", which Boolean.Parse reads back.
                reader.WriteString(excelCopyPath.Overwite.ToString());
                reader.WriteEndAttribute();
                reader.WriteStartAttribute("OpenAfterFinishing");
                reader.WriteString(excelCopyPath.OpenAfterFinishing.ToString());
                reader.WriteEndAttribute();
                reader.WriteStartAttribute("ShowWindow");
                reader.WriteString(excelCopyPath.ShowWindow.ToString());
                reader.WriteEndAttribute();
                reader.WriteStartAttribute("DontRemove");
                reader.WriteString(excelCopyPath.DontRemove.ToString());
                reader.WriteEndAttribute();
                reader.WriteEndElement();

                reader.WriteEndElement();
				reader.WriteEndDocument();
                reader.Flush();
            }
            finally
            {
                reader.Close();
            }
        }

    }
}
