// Stand-in for the AjaxControlToolkit FilteredTextBoxExtender: does only what the site uses (holds the markup's settings, renders nothing).
using System;
using System.Web.UI;

namespace AjaxControlToolkit
{
    [Flags]
    public enum FilterTypes
    {
        Custom = 1,
        Numbers = 2,
        UppercaseLetters = 4,
        LowercaseLetters = 8
    }

    public enum FilterModes
    {
        ValidChars = 1,
        InvalidChars = 2
    }

    public class FilteredTextBoxExtender : Control
    {
        public string TargetControlID { get; set; }

        public FilterTypes FilterType { get; set; } = FilterTypes.Custom;

        public FilterModes FilterMode { get; set; } = FilterModes.ValidChars;

        public string ValidChars { get; set; }

        public string InvalidChars { get; set; }
    }
}
