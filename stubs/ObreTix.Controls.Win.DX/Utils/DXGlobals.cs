// Stand-in for ObreTix.Controls.Win.DX (not served): shared values of the controls. Component.SelectAll marks the
// root of a component tree, the node that checks or unchecks all the others.
namespace ObreTix.Controls.Win.DX.Utils
{
    public static class DXGlobals
    {
        public enum Component
        {
            SelectAll
        }
    }
}
