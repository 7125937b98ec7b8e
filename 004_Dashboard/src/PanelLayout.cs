/*
 * Pairs a panel type with the DockStyle used to place it. The parameterless constructor starts
 * with no type and DockStyle.Top, the other constructor takes both values, and both constructors
 * go through the same setters used for later changes.
 */
using System;
using System.Windows.Forms;
using BriveZo.Dashboard.Plugins;

internal sealed class PanelLayout
{
    #region - Fields -

    private Type _panelType;

    private DockStyle _dock;

    #endregion

    #region - Constructors -

    public PanelLayout()
    {
        SetPanelType(null);
        SetDock(DockStyle.Top);
    }

    public PanelLayout(Type plugInType, DockStyle dockStyle)
    {
        SetPanelType(plugInType);
        SetDock(dockStyle);
    }

    #endregion

    #region - Accessors -

    public Type GetPanelType()
    {
        return _panelType;
    }

    public void SetPanelType(Type plugInType)
    {
        _panelType = plugInType;
    }

    public DockStyle GetDock()
    {
        return _dock;
    }

    public void SetDock(DockStyle dockStyle)
    {
        _dock = dockStyle;
    }

    #endregion
}
