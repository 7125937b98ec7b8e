// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        /// <summary>The panel shown when the editor drops down.</summary>
        public PopupContainerControl PopupControl { get; set; }
    }
}
