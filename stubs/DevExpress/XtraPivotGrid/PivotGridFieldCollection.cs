// Stand-in for DevExpress (not served): a plain pivot table computed from a list and drawn by the report renderer.
using System.Collections.ObjectModel;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridFieldCollection : Collection<PivotGridFieldBase>
    {
        /// <summary>The field of that Name, else of that FieldName; null if none.</summary>
        public PivotGridFieldBase this[string name]
        {
            get
            {
                foreach (var field in this)
                    if (field.Name == name)
                        return field;
                foreach (var field in this)
                    if (field.FieldName == name)
                        return field;
                return null;
            }
        }
    }
}
