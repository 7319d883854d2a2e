/*
 * Pairs a voltage reading with a status code, and Empty builds a new zero instance each time it is
 * read.
 */
namespace BRIVIRIO
{
	public class VoltageStatus
	{
		public int Voltage { get; private set; }
		public int Status { get; private set; }
		public static VoltageStatus Empty => new VoltageStatus(0, 0);


		public VoltageStatus(int voltage, int status)
		{
			this.Voltage = voltage;
			this.Status = status;
		}
	}
}
