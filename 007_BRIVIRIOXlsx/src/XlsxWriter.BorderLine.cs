using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;

namespace BRIVIRIO.Xlsx
{
    public partial class XlsxWriter
    {
        /// <summary>
        ///     範囲に罫線を引く
        /// </summary>
        private void SetBorderLine(RangeBorderLine rangeBorderLine)
        {
            Excel.Range rangePoint = null;
            Excel.Range startRange = null;
            Excel.Range endRange = null;
            Excel.Range borderRange = null;
            try
            {
                rangePoint = WorkSheet.Cells;
                // Bounds are one-based row, column pairs, as for merged cells.
                var range = rangeBorderLine.Range;
                startRange = rangePoint[range.StartTop, range.StartLeft];
                endRange = rangePoint[range.LastBottom, range.LastRight];
                borderRange = WorkSheet.Range[startRange, endRange];
                // Every line of the group is applied in its order, so a line set to none clears
                // what an earlier range drew there.
                foreach (var borderStyle in rangeBorderLine.BorderStyles)
                {
                    borderRange.Borders[borderStyle.BordersIndex].LineStyle = borderStyle.LineStyle;
                }
            }
            finally
            {
                ReleaseComObject(rangePoint);
                ReleaseComObject(startRange);
                ReleaseComObject(endRange);
                ReleaseComObject(borderRange);
            }
        }

        /// <summary>
        ///     COMオブジェクトを解放する
        ///     Only COM objects are released, so null references and managed stand-ins pass.
        /// </summary>
        internal static void ReleaseComObject(object o)
        {
            if (o != null && Marshal.IsComObject(o))
            {
                Marshal.ReleaseComObject(o);
            }
        }
    }
}
