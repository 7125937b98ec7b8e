// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
using System.Collections.ObjectModel;

namespace DevExpress.XtraPrinting
{
    /// <summary>The pages of a printing system; tells it when they change.</summary>
    public class PageList : Collection<Page>
    {
        private readonly PrintingSystem owner;

        public PageList(PrintingSystem owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Page item)
        {
            base.InsertItem(index, item);
            owner.OnDocumentChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.OnDocumentChanged();
        }

        protected override void SetItem(int index, Page item)
        {
            base.SetItem(index, item);
            owner.OnDocumentChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.OnDocumentChanged();
        }
    }
}
