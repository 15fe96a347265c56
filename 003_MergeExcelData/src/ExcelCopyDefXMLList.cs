/*
 * Keeps the copy rules and the path settings in memory and moves them to and from one XML
 * configuration file. The BindingList holds the rules, while a single ExcelCopyPath holds the
 * paths and flags. ConfigurationFileName must be set before ReadXMLFromFile or SaveXMLToFile is
 * called, since both open the file through that field. Saving writes upper-cased sheet and cell
 * names and True/False flags, which is the form that reading parses back.
 */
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
            // Both members are created before any reading, so they exist even when no file is
            // read.
            list = new BindingList<ExcelCopyDef>();
	        excelCopyPath = new ExcelCopyPath();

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
            // A missing file is not an error: the method returns and leaves the list and paths as
            // they are.
            if (!File.Exists(configurationFileName))
            {
                return;
            }

            XmlTextReader reader = new XmlTextReader(configurationFileName);
            // With no resolver, the reader does not fetch external DTDs or entities that the file
            // refers to.
            reader.XmlResolver = null;

            // Elements are matched by name at any depth, so the root name is not checked and
            // unknown elements are skipped. Read rules are added to what the list already holds,
            // because it is not cleared first, so reading the same file twice adds every rule
            // again.
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
	                if (reader.Name == "ExcelCopyDef")
	                {
						// Sheet and cell names are upper-cased on load, while Description keeps
						// its case. GetAttribute returns null for an absent attribute, so a rule
						// element lacking one of the four sheet or cell attributes throws on
						// ToUpper.
						ExcelCopyDef copyDef =
							 new ExcelCopyDef(
								   reader.GetAttribute("SheetFrom").ToUpper(),
								   reader.GetAttribute("CellFrom").ToUpper(),
								   reader.GetAttribute("SheetTo").ToUpper(),
								   reader.GetAttribute("CellTo").ToUpper(),
								   reader.GetAttribute("Description")
								   );

			                list.Add(copyDef);
	                }
	                else
	                {
		                if (reader.Name == "ExcelCopyPath")
						{
							// Each ExcelCopyPath element replaces the whole settings object, so
							// the last one in the file wins. Boolean.Parse ignores case, so "True"
							// written on save reads back, while a missing or non-boolean flag
							// throws.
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

            reader.Close();
        }

		/// <summary>
		/// Zapisa XML do pliku konfiguracyjnego
		/// </summary>
        public void SaveXMLToFile()
        {
			// The writer creates or overwrites the file as soon as it is constructed, before
			// anything is written, and writes UTF-16 because Encoding.Unicode is given.
			XmlTextWriter writer = new XmlTextWriter(configurationFileName, System.Text.Encoding.Unicode);
			try
			{
				writer.WriteStartDocument();
				// The file holds one Data root with the kept rules first and then exactly one
				// ExcelCopyPath element.
				writer.WriteStartElement("Data");
                foreach (var copyDef in list)
                {
                    // Rules with any empty or unset field are dropped on save, so half-filled grid
                    // rows vanish on reload.
                    if (!String.IsNullOrEmpty(copyDef.CellFrom) && !String.IsNullOrEmpty(copyDef.CellTo)
                           && !String.IsNullOrEmpty(copyDef.SheetFrom) && !String.IsNullOrEmpty(copyDef.SheetTo)
                           && !String.IsNullOrEmpty(copyDef.Description))
                    {
                        writer.WriteStartElement("ExcelCopyDef");
                        writer.WriteStartAttribute("SheetFrom");
                        writer.WriteString(copyDef.SheetFrom.ToUpper());
                        writer.WriteEndAttribute();
                        writer.WriteStartAttribute("CellFrom");
                        writer.WriteString(copyDef.CellFrom.ToUpper());
                        writer.WriteEndAttribute();
                        writer.WriteStartAttribute("SheetTo");
                        writer.WriteString(copyDef.SheetTo.ToUpper());
                        writer.WriteEndAttribute();
                        writer.WriteStartAttribute("CellTo");
                        writer.WriteString(copyDef.CellTo.ToUpper());
                        writer.WriteEndAttribute();
                        writer.WriteStartAttribute("Description");
                        writer.WriteString(copyDef.Description);
                        writer.WriteEndAttribute();
                        writer.WriteEndElement();
                    }
                }

                // These attributes are written in a different order from the constructor
                // arguments, but reading picks each one by name, so the order does not matter.
                writer.WriteStartElement("ExcelCopyPath");
                writer.WriteStartAttribute("DestinationFile");
                writer.WriteString(excelCopyPath.DestinationFile);
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("SourcePath");
                writer.WriteString(excelCopyPath.SourcePath);
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("Overwrite");
                // bool.ToString gives "True" or "False", which Boolean.Parse in ReadXMLFromFile
                // accepts.
                writer.WriteString(excelCopyPath.Overwrite.ToString());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("OpenAfterFinishing");
                writer.WriteString(excelCopyPath.OpenAfterFinishing.ToString());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("ShowWindow");
                writer.WriteString(excelCopyPath.ShowWindow.ToString());
                writer.WriteEndAttribute();
                writer.WriteStartAttribute("DontRemove");
                writer.WriteString(excelCopyPath.DontRemove.ToString());
                writer.WriteEndAttribute();
                writer.WriteEndElement();

                writer.WriteEndElement();
				writer.WriteEndDocument();
                writer.Flush();
            }
            finally
            {
                // Close runs even when a write throws and releases the file; in that case the file
                // may hold only part of the document.
                writer.Close();
            }
        }

    }
}
