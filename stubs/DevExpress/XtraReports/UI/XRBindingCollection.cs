// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public class XRBindingCollection : Collection<XRBinding>
    {
        public XRBinding this[string propertyName]
        {
            get
            {
                foreach (var binding in this)
                    if (binding.PropertyName == propertyName)
                        return binding;
                return null;
            }
        }

        public XRBinding Add(string propertyName, object dataSource, string dataMember)
        {
            var binding = new XRBinding(propertyName, dataSource, dataMember);
            Add(binding);
            return binding;
        }
    }
}
