/*
 * Builds a client that draws its connections from the two given pools.
 */
namespace BRIVIRIO.IO
{
    public static class BRIVIRIOClientFactory
    {
        public static BRIVIRIOClient Create(SocketPool socketPool,SerialPortPool serialPortPool)
        {
            return new BRIVIRIOClient(socketPool, serialPortPool);
        }
    }
}
