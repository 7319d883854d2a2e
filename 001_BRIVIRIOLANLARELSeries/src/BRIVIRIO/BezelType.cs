/*
 * Two bezel unit choices, Dot and MiliMeter, in that order.
 */
namespace BRIVIRIO
{
	public enum BezelType
	{
		Dot,
		MiliMeter,
	}
}
