// Stand-in for the Microsoft.Office.Interop.Excel enums 007 uses, with the interop's values.
// XlBordersIndex is complete, because 007 walks all of it with Enum.GetValues.
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBordersIndex
    {
        xlDiagonalDown = 5,
        xlDiagonalUp = 6,
        xlEdgeLeft = 7,
        xlEdgeTop = 8,
        xlEdgeBottom = 9,
        xlEdgeRight = 10,
        xlInsideVertical = 11,
        xlInsideHorizontal = 12
    }

    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlLineStyleNone = -4142
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange = 1
    }

    public enum XlFormatConditionType
    {
        xlCellValue = 1
    }

    public enum XlFormatConditionOperator
    {
        xlEqual = 3,
        xlNotEqual = 4
    }
}
