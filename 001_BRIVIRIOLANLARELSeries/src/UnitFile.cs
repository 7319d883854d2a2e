/*
 * Pairs a file name with a product model unit, both fixed at construction and read-only
 * afterwards.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class UnitFile
    {
        public string FileName { get; private set; }
        public ProductModelUnit Unit { get; private set; }

        public UnitFile(string fileName, ProductModelUnit unit)
        {
            FileName = fileName;
            Unit = unit;
        }
    }
}
