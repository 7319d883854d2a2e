
/*
 * Two actions, Reset or Replace, chosen when an inner tag changes.
 */
namespace BRIVIRIO
{
	public enum InnerTagChangedAction
	{ 
		Reset,
		Replace,
	}
}
