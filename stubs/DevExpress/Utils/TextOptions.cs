// Stand-in for DevExpress (not served): a thin class over Windows Forms with only the members the code uses.
namespace DevExpress.Utils
{
    /// <summary>How an appearance lays out text.</summary>
    public class TextOptions
    {
        private readonly AppearanceObject owner;
        private WordWrap wordWrap;

        public TextOptions(AppearanceObject owner)
        {
            this.owner = owner;
        }

        public WordWrap WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; owner.OnChanged(); }
        }
    }
}
