/*
 * Selects between two product families, LANLARELSeries and FDX2Series, in that order.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public enum ProductMode
    {
        LANLARELSeries,
        FDX2Series,
    }
}
