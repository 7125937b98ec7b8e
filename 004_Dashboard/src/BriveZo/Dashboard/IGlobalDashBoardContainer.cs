/*
 * Declares what a global dashboard container exposes: plug-in types keyed by string, a size and
 * position with read-only Location, a real-time mode, and the dashboard model.
 */
using System;
using System.Collections.Generic;
using BriveZo.Dashboard.Presentation;
using BriveZo.Extensibility.Dashboard.Plugins;
using BriveZo.Business.Domain;

namespace BriveZo.Dashboard
{
	public interface IGlobalDashBoardContainer : IDashBoardContainer
	{
		System.Collections.Generic.SortedList<string,Type> AvailablePlugIns{get;set;}
		int Height{get; set;}
		int Left{get; set;}
		System.Drawing.Point Location{get;}
		RealTimeMode Mode{get; set;}
		BriveZo.Dashboard.Presentation.DashboardModel Model{get;}
		int Top{get; set;}
		int Width{get; set;}
	}
}
