// Plain stand-in for the report viewer control (a renderer, which no registry here serves):
// only the members the program calls. It shows a report's parameters and rows as text, and
// "prints" that text to a file in the folder named by the PrintFolder setting.
namespace Microsoft.Reporting.WinForms
{
    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        internal string Value { get; private set; }
    }
}
