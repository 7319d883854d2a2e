/*
 * Pairs a fan's rotation speed with a status code, and Empty returns a new all-zero instance on
 * each read.
 */
namespace BRIVIRIO
{
	public class FanStatus
	{
		public int RotationSpeed { get; private set; }
		public int Status { get; private set; }

		public static FanStatus Empty => new FanStatus(0, 0);

		public FanStatus(int rotationSpeed, int status)
		{
			this.RotationSpeed = rotationSpeed;
			this.Status = status;
		}
	}	
}
