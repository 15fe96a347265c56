/*
 * Keeps the catalog of Instruction entries in a file named instructions.xml beside the running
 * assembly. The constructor fills the public list in one of two ways: it builds the built-in
 * catalog and writes it out at once, or it reads every Instruction element back from the existing
 * file. Save writes the list in its current order as attributes of Instruction elements under an
 * Instructions root, so a later load rebuilds the same entries in the same order. Changes a caller
 * makes to list reach the file only when Save is called.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.IO;
using System.Xml;

namespace ExcelBI
{
    public class InstructionXML
    {
        /// <summary>
        /// Set once by the constructor and used by both the load and Save. Save replaces whatever
        /// file is already at this location.
        /// </summary>
        private string path;
        /// <summary>
        /// Public and mutable; its order is the order written by Save and read back on load.
        /// </summary>
        public List<Instruction> list;

        public InstructionXML()
        {
            // Uses the assembly's own directory rather than the working directory, so the file
            // stays next to the program wherever it is started from.
            string d = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            path = System.IO.Path.Combine(d, "instructions.xml");
            list = new List<Instruction>();
            // The built-in defaults are used only when the file is absent. After the first run the
            // file is written, and every later start reads whatever the file then contains.
            if (!File.Exists(path))
            {
                InitializeList();
                Save();
            }
            else
            {
                //wczytaj z istniejącego pliku xml
                XmlTextReader reader = new XmlTextReader(path);
                // With no resolver, DTD or external entity references in the file are not fetched
                // from disk or network.
                reader.XmlResolver = null;
                while (reader.Read())
                {   
                    // Matches any element named Instruction at any depth. The root is named
                    // Instructions, so it is never matched. Attributes are read while the reader
                    // sits on the start element.
                    if(reader.NodeType == XmlNodeType.Element && reader.Name == "Instruction")
                    {
                        // Code and DisplayName are read as written, so every start gives the
                        // same casing as the freshly built list.
                        // A missing or bad IsInstruction or OrderNumber throws from Parse; one
                        // damaged entry aborts the whole load and leaves the reader open.
                        Instruction instr = new Instruction(reader.GetAttribute("Code"), reader.GetAttribute("DisplayName"), Boolean.Parse(reader.GetAttribute("IsInstruction")), Int32.Parse(reader.GetAttribute("OrderNumber")), reader.GetAttribute("Description"));
                        list.Add(instr);
                    }
                }
                // Releases the file so that Save can later reopen the same path for writing.
                reader.Close();
            }
        }

        /// <summary>
        /// Adds the default entries in a fixed sequence. Each group header has IsInstruction false
        /// and is followed by its members. The list keeps this insertion order and is not sorted by
        /// OrderNumber, so any ordering by number is left to the caller. For example, the worksheet
        /// group has header 2100 and members 2200 through 2600.
        /// </summary>
        private void InitializeList()
        {
            //operacje na aplikacji
            list.Add(new Instruction("ExcelOperationsGroup", "---Operacje na aplikacji Excel---", false, 100,
                "Operacje na aplikacji Excel, wybierz jedną z poniższych operacji"));
            // Numbers within a group step by 100 after the header.
            list.Add(new Instruction("ExcelStart", "Uruchom Excel", true, 200, "Uruchamia aplikację Excel"));
            list.Add(new Instruction("ExcelShow", "Pokaż okno Excel", true, 300, "Pokazuje okno aplikacji Excel"));
            list.Add(new Instruction("ExcelHide", "Ukryj okno Excel", true, 400, "Ukrywa okno aplikacji Excel"));
            list.Add(new Instruction("ExcelStop", "Zatrzymaj Excel", true, 500, "Zamyka aplikację Excel"));
            //operacje na skoroszytach
            list.Add(new Instruction("WorkbookOperationsGroup", "---Operacje na skoroszytach---", false, 100,
                "Operacje na skoroszytach, wybierz jedną z poniższych operacji"));
            list.Add(new Instruction("WorkbookNew", "Nowy skoroszyt", true, 200, "Tworzy nowy pusty skoroszyt"));
            list.Add(new Instruction("WorkbookOpen", "Otwórz skoroszyt", true, 300, "Otwiera skoroszyt"));
            list.Add(new Instruction("WorkbookSave", "Zapisz skoroszyt", true, 400, "Zapisuje skoroszyt na dysku"));
            list.Add(new Instruction("WorkbookClose", "Zamknij skoroszyt", true, 500, "Zamyka skoroszyt"));
            //operacje na arkuszach
            list.Add(new Instruction("WorksheetOperationsGroup", "---Operacje na arkuszach---", false, 2100,
                "Operacje na arkuszach, wybierz jedną z poniższych operacji"));
            list.Add(new Instruction("WorksheetNew", "Nowy arkusz", true, 2200, "Tworzy nowy pusty arkusz"));
            list.Add(new Instruction("WorksheetGoTo", "Przejdź do arkusza", true, 2300, "Przechodzi do wskazanego arkusza"));
            list.Add(new Instruction("WorksheetDelete", "Usuń arkusz", true, 2400, "Usuwa arkusz ze skoroszytu"));
            list.Add(new Instruction("WorksheetCopy", "Kopiuj arkusz", true, 2500, "Kopiuje aktualny arkusz"));
            list.Add(new Instruction("WorksheetPaste", "Wklej arkusz", true, 2600, "Wkleja skopiowany wcześniej arkusz"));
            //operacje na komórkach
            list.Add(new Instruction("CellOperationsGroup", "---Operacje na komórkach---", false, 3100,
                "Operacje na komórkach, wybierz jedną z poniższych operacji"));
            list.Add(new Instruction("CellEnter", "Wpisz do komórki", true, 3200, "Wpisuje do wskazanej komórki określoną wartość"));
            list.Add(new Instruction("CellFormat", "Sformatuj komórkę", true, 3300, "Zmienia format komórki"));
            list.Add(new Instruction("CellMark", "Zaznacz komórki", true, 3400, "Zaznacza zakres komórek w celu ich dalszego skopiowania, usunięcia lub sformatowania"));
            list.Add(new Instruction("CellGoTo", "Przejdź do komórki", true, 3500, "Przechodzi do określonej komórki"));
            list.Add(new Instruction("CellGoToFirstEmptyBelow", "Przejdź do pustego wiersza poniżej", true, 3600, "Przechodzi do pustego wiersza poniżej zaznaczonego zakresu"));
            list.Add(new Instruction("CellGoToFirstEmptyRight", "Przejdź do pustego wiersza po prawej", true, 3700, "Przechodzi do pustego wiersza po prawej od zaznaczonego zakresu"));
            list.Add(new Instruction("CellMarkAreaDown", "Zaznacz zakres danych w dół", true, 3800, "Zaznacza wszystkie wiersze w dół od bieżącego wiersza, aż do pustego wiersza"));
            list.Add(new Instruction("CellMarkAreaRight", "Zaznacz zakres danych w prawo", true, 3900, "Zaznacza wszystkie kolumny w prawo od bieżącej kolumny, aż do pustej kolumny"));
            list.Add(new Instruction("CellCopy", "Kopiuj zaznaczone komórki", true, 4000, "Kopiuje zaznaczone komórki"));
            list.Add(new Instruction("CellPaste", "Wklej komórki ze schowka", true, 4100, "Wkleja komórki ze schowka do zaznaczonej komórki"));
            list.Add(new Instruction("CellEmpty", "Czyści zaznaczone komórki", true, 4200, "Czyści zaznaczone komórki"));
            list.Add(new Instruction("CellMove", "Przenieś zaznaczenie o...", true, 4000, "Przesuwa zaznaczoną/aktywną komórkę o..."));
            //operacje kontrolne sterujące działaniem programu
            list.Add(new Instruction("ControlOperationsGroup", "---Operacje kontrolne---", false, 5100,
                "Operacje związane ze sterowaniem działania programu, wybierz jedną z poniższych opcji"));
            list.Add(new Instruction("ControlForEachFileInDirectory", "Dla każdego pliku w katalogu", true, 5200, 
                "Wykonuje polecenia dla każdego pliku w określonym katalogu"));
            // The precondition in this description is stored only as text; nothing in this class
            // checks the order of steps.
            list.Add(new Instruction("ControlOpenNextFileInDirectory", "Otwórz kolejny plik", true, 5300,
                "Otwiera kolejny plik z katalogu. Instrukcja musi być poprzedzona instrukcją 'Dla każdego pliku'"));
            //komunikaty dla użytkownika
            list.Add(new Instruction("CommunicateOperationsGroup", "---Komunikaty---", false, 6100,
                "Operacje związane z debuggowaniem i komunikatami ekranowymi, wybierz jedną z poniższych opcji"));
            list.Add(new Instruction("CommunicateShowMessage", "Pokaż okno dialogowe", true, 6200, 
                "Wyświetla okienko dialogowe z tekstem"));
            list.Add(new Instruction("CommunicateWriteToFile", "Zapisz informację do pliku", true, 6300,
                "Zapisuje informację diagnostyczną do pliku tekstowego"));
        }

        /// <summary>
        /// Creating the writer on an existing path truncates and overwrites that file.
        /// Encoding.Unicode gives UTF-16 little-endian with a byte order mark, and the declaration
        /// names that encoding, so XmlTextReader can detect it on load.
        /// </summary>
        public void Save()
        {
            XmlTextWriter xmlDoc = new XmlTextWriter(path, System.Text.Encoding.Unicode);

            // Emits the XML declaration; it must come before the root element is opened.
            xmlDoc.WriteStartDocument();
            xmlDoc.WriteStartElement("Instructions");
            foreach (Instruction instr in list)
            {
                xmlDoc.WriteStartElement("Instruction");
                xmlDoc.WriteStartAttribute("Code");
                xmlDoc.WriteString(instr.Code);
                xmlDoc.WriteEndAttribute();
                xmlDoc.WriteStartAttribute("DisplayName");
                xmlDoc.WriteString(instr.DisplayName);
                xmlDoc.WriteEndAttribute();
                xmlDoc.WriteStartAttribute("IsInstruction");
                // Boolean.ToString yields "True" or "False", which Boolean.Parse accepts when the
                // file is read back.
                xmlDoc.WriteString(instr.IsInstruction.ToString());
                xmlDoc.WriteEndAttribute();
                xmlDoc.WriteStartAttribute("OrderNumber");
                // Int32.ToString and the Int32.Parse in the constructor both use the current
                // culture; an int formats as digits with an optional minus sign.
                xmlDoc.WriteString(instr.OrderNumber.ToString());
                xmlDoc.WriteEndAttribute();
                xmlDoc.WriteStartAttribute("Description");
                // WriteString escapes characters such as ampersands and quotes, so such text
                // survives the round trip. A null string writes nothing, which leaves an empty
                // attribute that reloads as "" rather than null.
                xmlDoc.WriteString(instr.Description);
                xmlDoc.WriteEndAttribute();
                xmlDoc.WriteEndElement();
            }
            xmlDoc.WriteEndElement();
            xmlDoc.WriteEndDocument();
            // Flush pushes buffered output before Close releases the file. Without Close the file
            // could stay locked and a later load could fail.
            xmlDoc.Flush();
            xmlDoc.Close();
        }
    }
}
