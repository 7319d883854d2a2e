/*
 * Declares rules shared by the windows: a value for the invisible flag, plus each window's
 * combination video output number and colour, looked up by window number.
 */
using System.Drawing ;

namespace BRIVIRIO.MultiView 
{
    /// <summary>
    /// WindowPictureBoxGroup.cs で利用するルールセット
    /// 配色やWindowとCombinationVideoOutputNumberの関係
    /// 
    /// 排他的制御、ルールがバラバラに描かれることを防ぐ。
    /// </summary>
    public interface IWindowPictureBoxRuleSet
    {
        int WindowInvisibleValue { get; }
        int CombinationVideoOutputNumber(int windowNumber);
        Color WindowColor(int windowNumber);
    }
}
