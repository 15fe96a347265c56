/*
 * Describes one catalog entry with a code, display name, flag, order number and description. Fill
 * it through the five-argument constructor, or through the empty one and the setters.
 */
namespace ExcelBI
{
    public class Instruction
    {
        public string Code { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// In InstructionXML's built-in catalog, false marks a group header whose DisplayName is a
        /// dashed title.
        /// </summary>
        public bool IsInstruction { get; set; }
        public int OrderNumber { get; set; }
        public string Description { get; set; }

        public Instruction() { }

        public Instruction(string code, string displayName, bool isInstruction, int orderNumber, string description)
        {
            this.Code = code;
            this.DisplayName = displayName;
            this.IsInstruction = isInstruction;
            this.OrderNumber = orderNumber;
            this.Description = description;
        }
    }
}
