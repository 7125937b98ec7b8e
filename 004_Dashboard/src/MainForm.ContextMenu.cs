/*
 * Widens a collapsible toolbar to its whole row while the mouse is over it and returns it to its
 * normal row when the mouse leaves. A watcher belongs to one CollapsibleBar. Each Attach call
 * moves the enter and leave handlers from the previously watched bar control and dock control to
 * the ones passed in, so at most one of each is hooked at a time. The handlers act only while the
 * owner's GetCustomLayout returns true.
 */
using System;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Controls;

public sealed class BarLayoutWatcher
{
	#region Private Fields

	private CustomBarControl controlUnderMouse;
	private BarDockControl dockControlUnderMouse;
	/// <summary>
	/// The handlers call owner without a null check, so the constructor needs a non-null bar.
	/// </summary>
	private CollapsibleBar owner;

	#endregion Private Fields

	#region Public Constructors

	public BarLayoutWatcher( CollapsibleBar owner )
	{
		this.owner = owner;
	}

	#endregion Public Constructors

	#region Public Methods

	/// <summary>
	/// Passing the same control again changes nothing, so handlers are never added twice. Passing
	/// null unhooks the previous control and leaves nothing watched.
	/// </summary>
	public void Attach( CustomBarControl control, BarDockControl dockControl )
	{
		if( CustomBarControlHasChanged( control ) )
		{
			AssignBarControl( control );
		}
		if( BarDockControlHasChanged( dockControl ) )
		{
			AssignBarDockControl( dockControl );
		}
	}

	#endregion Public Methods

	#region Private Methods

	private bool CustomBarControlHasChanged( CustomBarControl control )
	{
		return ( control != this.controlUnderMouse );
	}

	private void AssignBarControl( CustomBarControl control )
	{
		// The old control is unhooked before the field is replaced, so it no longer drives the
		// owner's layout.
		if( this.controlUnderMouse != null )
		{
			this.controlUnderMouse.MouseEnter -= OnBarControlMouseEnter;
			this.controlUnderMouse.MouseLeave -= OnBarControlMouseLeave;
			this.controlUnderMouse.SizeChanged -= OnControlUnderMouseSizeChanged;
		}
		this.controlUnderMouse = control;
		if( this.controlUnderMouse != null )
		{
			this.controlUnderMouse.MouseEnter += OnBarControlMouseEnter;
			this.controlUnderMouse.MouseLeave += OnBarControlMouseLeave;
			this.controlUnderMouse.SizeChanged += OnControlUnderMouseSizeChanged;
		}
	}

	private void OnControlUnderMouseSizeChanged( object sender, EventArgs e )
	{
		return;
	}

	private bool BarDockControlHasChanged( BarDockControl dockControl )
	{
		return ( dockControl != this.dockControlUnderMouse );
	}

	private void AssignBarDockControl( BarDockControl dockControl )
	{
		if( this.dockControlUnderMouse != null )
		{
			this.dockControlUnderMouse.MouseEnter -= OnBarControlMouseEnter;
			this.dockControlUnderMouse.MouseLeave -= OnBarControlMouseLeave;
		}


		this.dockControlUnderMouse = dockControl;

		if( this.dockControlUnderMouse != null )
		{
			// The dock control shares the bar control's handlers. Moving from one to the other
			// fires a leave and then an enter, so the row collapses and then widens again.
			this.dockControlUnderMouse.MouseEnter += OnBarControlMouseEnter;
			this.dockControlUnderMouse.MouseLeave += OnBarControlMouseLeave;
		}
	}

	private void OnBarControlMouseLeave( object sender, EventArgs e )
	{
		if( owner.GetCustomLayout() )
		{
			Console.WriteLine( "Hide on MouseLeave" );
			owner.SetNormalRow();
		}
	}

	private void OnBarControlMouseEnter( object sender, EventArgs e )
	{
		if( owner.GetCustomLayout() )
		{
			Console.WriteLine( "Show on MouseEnter" );
			owner.SetWholeRow();
		}
	}
	#endregion Private Methods
}
