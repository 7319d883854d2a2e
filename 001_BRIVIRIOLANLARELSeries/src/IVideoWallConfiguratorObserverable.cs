/*
 * Internal contract whose Subscribe takes a set of unit IDs and a configurator object.
 */
using System.Collections.Generic;

namespace BRIVIRIO.LANLARELSeries
{
	internal interface IVideoWallConfiguratorObserverable
	{
		void Subscribe(IEnumerable<MultiDisplayUnitID> unitIDs, VideoWallConfiguratorObject videoWallConfiguratorObject);
	}
}
