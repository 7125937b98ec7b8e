// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemTimeEdit();
        }

        /// <summary>The settings of the time part of the drop-down.</summary>
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }
    }
}
