// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase()
        {
            CloseOnLostFocus = true;
            CloseOnOuterMouseClick = true;
        }

        public bool CloseOnLostFocus { get; set; }

        public bool CloseOnOuterMouseClick { get; set; }

        public bool PopupSizeable { get; set; }

        public bool ShowPopupCloseButton { get; set; }
    }
}
