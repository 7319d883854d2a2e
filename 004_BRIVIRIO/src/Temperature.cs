/*
 * Pairs a temperature reading with a status code, and Empty makes a new zero pair on every read.
 */
namespace BRIVIRIO
{
	// 온도계 관련
	public class Temperature
	{
		public int Value { get; private set; }
		public int Status { get; private set; }
		public static Temperature Empty => new Temperature(0, 0);

		public Temperature(int value, int status)
		{
			this.Value = value;
			this.Status = status;
		}
	}
}
