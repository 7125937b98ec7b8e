// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>
    /// Shows one page at a time under its title, with Back, Next (Finish on the last page) and
    /// Cancel. Leaving a page runs its PageValidating; an invalid page stays, showing ErrorText.
    /// Going forward runs PageCommit, then SelectedPageChanging and SelectedPageChanged. Finish
    /// and Cancel run FinishClick and CancelClick and, unless cancelled, close the form.
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private const int HeaderHeight = 40;
        private const int FooterHeight = 44;
        private readonly Label title = new Label { Font = new Font(Control.DefaultFont.FontFamily, 12f), TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label error = new Label { ForeColor = Color.Firebrick, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Button back = new Button { Text = "< Back" };
        private readonly Button next = new Button { Text = "Next >" };
        private readonly Button cancel = new Button { Text = "Cancel" };
        private readonly Button help = new Button { Text = "Help", Visible = false };
        private BaseWizardPage selectedPage;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            Controls.AddRange(new Control[] { title, error, back, next, cancel, help });
            back.Click += delegate { GoTo(Direction.Backward); };
            next.Click += delegate
            {
                if (IsLastPage)
                    Finish();
                else
                    GoTo(Direction.Forward);
            };
            cancel.Click += delegate { Cancel(); };
            Size = new Size(500, 350);
        }

        public event CancelEventHandler FinishClick;

        public event CancelEventHandler CancelClick;

        public event WizardPageChangingEventHandler SelectedPageChanging;

        public event WizardPageChangedEventHandler SelectedPageChanged;

        public WizardPageCollection Pages { get; private set; }

        public WizardStyle WizardStyle { get; set; }

        public bool HelpVisible
        {
            get { return help.Visible; }
            set { help.Visible = value; }
        }

        public BaseWizardPage SelectedPage
        {
            get { return selectedPage; }
            set
            {
                Direction direction = Pages.IndexOf(value) < Pages.IndexOf(selectedPage) ? Direction.Backward : Direction.Forward;
                ShowPage(value, direction);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (selectedPage == null && Pages.Count > 0)
                ShowPage(Pages[0], Direction.Forward);
        }

        internal void PageAdded(BaseWizardPage page)
        {
            if (page.Parent != this)
                Controls.Add(page);
            page.Visible = false;
            if (selectedPage == null)
                ShowPage(page, Direction.Forward);
            PerformLayout();
            UpdateButtons();
        }

        internal void UpdateButtons()
        {
            int index = Pages.IndexOf(selectedPage);
            back.Enabled = index > 0 && selectedPage.AllowBack;
            next.Enabled = selectedPage != null && selectedPage.AllowNext;
            next.Text = IsLastPage ? "Finish" : "Next >";
        }

        private bool IsLastPage
        {
            get { return selectedPage != null && Pages.IndexOf(selectedPage) == Pages.Count - 1; }
        }

        private bool ValidatePage(Direction direction)
        {
            var args = new WizardPageValidatingEventArgs(direction);
            selectedPage.RaiseValidating(args);
            error.Text = args.Valid ? string.Empty : args.ErrorText;
            return args.Valid;
        }

        private void GoTo(Direction direction)
        {
            BaseWizardPage current = selectedPage;
            if (current == null || !ValidatePage(direction))
                return;
            if (direction == Direction.Forward)
            {
                current.RaiseCommit();
                if (selectedPage != current)
                    return;
            }
            int index = Pages.IndexOf(current) + (direction == Direction.Forward ? 1 : -1);
            if (index >= 0 && index < Pages.Count)
                ShowPage(Pages[index], direction);
        }

        private void ShowPage(BaseWizardPage page, Direction direction)
        {
            BaseWizardPage previous = selectedPage;
            if (page == null || page == previous)
                return;
            var changing = new WizardPageChangingEventArgs(previous, page, direction);
            WizardPageChangingEventHandler changingHandler = SelectedPageChanging;
            if (changingHandler != null)
                changingHandler(this, changing);
            if (changing.Cancel || changing.Page == null)
                return;
            selectedPage = changing.Page;
            foreach (BaseWizardPage each in Pages)
                each.Visible = each == selectedPage;
            title.Text = selectedPage.Text;
            error.Text = string.Empty;
            PerformLayout();
            UpdateButtons();
            WizardPageChangedEventHandler changedHandler = SelectedPageChanged;
            if (changedHandler != null)
                changedHandler(this, new WizardPageChangedEventArgs(previous, selectedPage, direction));
        }

        private void Finish()
        {
            if (!ValidatePage(Direction.Forward))
                return;
            var args = new CancelEventArgs();
            CancelEventHandler handler = FinishClick;
            if (handler != null)
                handler(this, args);
            if (!args.Cancel)
                CloseForm(DialogResult.OK);
        }

        private void Cancel()
        {
            var args = new CancelEventArgs();
            CancelEventHandler handler = CancelClick;
            if (handler != null)
                handler(this, args);
            if (!args.Cancel)
                CloseForm(DialogResult.Cancel);
        }

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form == null)
                return;
            form.DialogResult = result;
            form.Close();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int width = ClientSize.Width;
            int height = ClientSize.Height;
            title.SetBounds(12, 0, width - 24, HeaderHeight);
            foreach (BaseWizardPage page in Pages)
                page.SetBounds(0, HeaderHeight, width, height - HeaderHeight - FooterHeight);
            int top = height - FooterHeight + 10;
            cancel.SetBounds(width - 87, top, 75, 23);
            next.SetBounds(width - 168, top, 75, 23);
            back.SetBounds(width - 249, top, 75, 23);
            help.SetBounds(12, top, 75, 23);
            error.SetBounds(help.Visible ? 93 : 12, top, width - 249 - (help.Visible ? 99 : 18), 23);
        }
    }
}
