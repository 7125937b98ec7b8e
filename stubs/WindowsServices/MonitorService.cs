// Stand-in for the BriveZo Monitor Windows service, another program: ApplicationInfo names it only by type.
namespace BriveZo.Monitor
{
	public class MonitorService
	{
	}
}
