// Stand-in for the BriveZo Silence Detector Windows service, another program: ApplicationInfo names it only by type.
namespace BriveZo.Monitor.SilenceDetector
{
	public class SilenceDetectorService
	{
	}
}
