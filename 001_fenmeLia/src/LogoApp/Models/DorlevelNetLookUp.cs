using System.Collections.Generic;

namespace fenmeLia.LogoApp.Models
{
    /// <summary>
    /// An ERP lookup window: the view to list, its columns, an optional WHERE text and the
    /// 1-based column whose value the chosen row gives back.
    /// </summary>
    public class DorlevelNetLookUp
    {
        public List<DorlevelLookUpFields> LookUpFields { get; set; } = new List<DorlevelLookUpFields>();
        public string LookUpCation { get; set; }
        public string ViewName { get; set; }
        public string WhereClause { get; set; }
        public int ReturnIndex { get; set; }
    }

    /// <summary>
    /// One column of a lookup; FieldType 1 is text.
    /// </summary>
    public class DorlevelLookUpFields
    {
        public string FieldCaption { get; set; }
        public string FieldName { get; set; }
        public int FieldType { get; set; }
    }
}
