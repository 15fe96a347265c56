// Przykład: wczytanie katalogu kroków (przy pierwszym uruchomieniu zapis instructions.xml).
using System;
using ExcelBI;

class Program
{
    static void Main()
    {
        InstructionXML instructions = new InstructionXML();
        foreach (Instruction i in instructions.list)
        {
            Console.WriteLine(i.OrderNumber + " " + i.Code + " - " + i.DisplayName);
        }
    }
}
