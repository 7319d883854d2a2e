/*
 * Holds a pattern list's name together with its group of monitor patterns; both are set once in
 * the constructor.
 */
namespace BRIVIRIO.LANLARELSeries
{
    public class PatternListFile
    {
        // パターンリストの名前
        public string PatternListName { get; private set; }

        // モニターパターングループ
        public MultiDisplayPatternGroup Patterns { get; private set; }
        
        public PatternListFile(string patternListName, MultiDisplayPatternGroup patterns)
        {
            this.PatternListName = patternListName;
            this.Patterns = patterns;
        }
    }
}
