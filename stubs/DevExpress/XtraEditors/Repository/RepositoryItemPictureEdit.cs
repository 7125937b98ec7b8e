// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        /// <summary>Text shown where there is no picture.</summary>
        public string NullText { get; set; }
    }
}
