// Stand-in for the BriveZo Collector Windows service, another program: ApplicationInfo names it only by type.
namespace BriveZo.Collector
{
	public class CollectorService
	{
	}
}
