/*
 * Base for the bound report views; its constructor hands the BindingSource to SetBindingSource.
 */
using System.Windows.Forms;

internal partial class BindingSourceBase
{
    private BindingSource bindingSource;

    public BindingSourceBase(BindingSource source)
    {
        this.SetBindingSource(source);
    }
}
