/*
 * Contract for group menu actions: automatic linking and setting an integer aspect mode.
 */
namespace BRIVIRIO.LANLARELSeries
{
	public interface IVideoWallGroupContextMenuController
	{
        void AutoLink();
        void UpdateAspectMode(int aspectMode);
	}
}
