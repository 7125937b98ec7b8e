/*
 * Copies the sessions in a dashboard model's ActiveUsers into a new ArrayList held by a
 * serializable object, which GetSessions and SetSessions read and replace.
 */
using System;
using System.Collections;
using BriveZo.Dashboard.Model;

namespace BriveZo.Dashboard.Presentation
{
	/// <summary>
	/// This class is used when realtimedata must be transferred to another user
	/// </summary>
	[Serializable()]
	public sealed class RealTimeExport
	{
		private ArrayList _activeConnections;

		public RealTimeExport()
		{
		}

		/// <summary>
		/// Returns null until SetSessions runs, since the constructor leaves the field unset.
		/// </summary>
		public ArrayList GetSessions()
		{
			return _activeConnections;
		}
		public void SetSessions(ArrayList connections){
			_activeConnections = connections;
		}
		public static RealTimeExport FromDashboardModel(DashboardModel model){
			RealTimeExport export = new RealTimeExport();
			export.SetSessions(new ArrayList());
			// Any item that is not a ServerSession throws on the cast.
			foreach(ServerSession sess in model.ActiveUsers){
				export.GetSessions().Add(sess);
			}
			return export;
		}
	}
}
