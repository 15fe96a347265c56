/*
 * Pairs an instruction code with the text displayed for it. Set it through the two-argument
 * constructor or through the setters.
 */
namespace ExcelBI
{
    public class ProgramInstructionPresentation
    {
        public string Code { get; set; }
        public string DisplayName { get; set; }
        
        public ProgramInstructionPresentation() { }

        public ProgramInstructionPresentation(string code, string displayName)
        {
            this.Code = code;
            this.DisplayName = displayName;
        }
    }
}
