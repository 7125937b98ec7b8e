using System.Windows.Forms;

internal sealed class PlaceholderBoundView : BindingSourceBase, IBoundView
{
    public PlaceholderBoundView(BindingSource source) : base(source)
    {
    }
}
