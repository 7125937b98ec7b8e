using System.Windows.Forms;

internal sealed class EmptyBoundView : BindingSourceBase, IBoundView
{
    public EmptyBoundView(BindingSource source) : base(source)
    {
    }
}
