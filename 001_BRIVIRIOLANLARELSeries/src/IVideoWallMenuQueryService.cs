/*
 * Per-unit queries keyed by MultiDisplayUnitID that return video position, video size and output
 * resolution.
 */
using BRIVIRIO.IO;

namespace BRIVIRIO.LANLARELSeries
{
	public interface IVideoWallMenuQueryService
	{
		VideoPosition GetVideoHVPosition(MultiDisplayUnitID unitID);
		VideoSize GetVideoHVSize(MultiDisplayUnitID unitID);
		FDXResolution GetOutputResolution(MultiDisplayUnitID unitID);
	}
}
