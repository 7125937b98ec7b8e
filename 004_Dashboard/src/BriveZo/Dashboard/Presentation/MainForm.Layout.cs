/*
 * Holds the dashboard window's size, position, selected profile, real-time mode, serialized
 * docking and panel layouts, profile object, and auto-hide and expert-mode flags. Each value sits
 * in a plain field behind a get/set property, and [Serializable] lets the whole object be written
 * out and read back as one unit.
 */
using System;
using System.Drawing;

using BriveZo.Business.Domain;

namespace BriveZo.Dashboard.Presentation
{
	/// <summary>
	/// Represents the state of the dashboard so that the user can close the application
	/// without changing any of the Layout options.
	/// </summary>
	[Serializable]
	public class DashboardLayout
	{
		/// <summary>
		/// Width, height and selectedProfile stay 0 and location stays the origin until they are
		/// set.
		/// </summary>
		private int width;
		private int height;
		private Point location;

		private int selectedProfile;

		private RealTimeMode mode;

		/// <summary>
		/// These layout strings stay null until they are assigned, so readers must handle a layout
		/// that was never captured.
		/// </summary>
		private string dockingLayout;
		private string streamGridPanelLayout;
		private string activeUsersPanelLayout;

		/// <summary>
		/// With [Serializable], field-based runtime serialization also writes this object, so its
		/// type must be serializable too.
		/// </summary>
		private DashboardLayoutProfile profile;

		private bool autoHide;

		private bool expertMode;

		public int Width
		{
			get { return width; }
			set { width = value; }
		}

		public int Height
		{
			get { return height; }
			set { height = value; }
		}

		public Point Location
		{
			get { return location; }
			set { location = value; }
		}

		public int SelectedProfile
		{
			get { return selectedProfile; }
			set { selectedProfile = value; }
		}

		public RealTimeMode Mode
		{
			get { return mode; }
			set { mode = value; }
		}

		public string DockingLayout
		{
			get { return dockingLayout; }
			set { dockingLayout = value; }
		}

		public string StreamGridPanelLayout
		{
			get { return streamGridPanelLayout; }
			set { streamGridPanelLayout = value; }
		}

		public string ActiveUsersPanelLayout
		{
			get { return activeUsersPanelLayout; }
			set { activeUsersPanelLayout = value; }
		}

		public DashboardLayoutProfile Profile
		{
			get { return profile; }
			set { profile = value; }
		}

		public bool AutoHide
		{
			get { return autoHide; }
			set { autoHide = value; }
		}

		public bool ExpertMode
		{
			get { return expertMode; }
			set { expertMode = value; }
		}		
	}
}
