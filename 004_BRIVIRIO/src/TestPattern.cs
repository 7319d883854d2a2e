/*
 * Holds a video wall test pattern number and scroll value with value equality: two instances are
 * equal when both fields and the runtime types match.
 */
namespace BRIVIRIO
{
    ///<summary>ビデオウォール機能の、TestPatternを扱うためのクラスです。</summary>
    public class TestPattern
    {
        /// <summary>Patternを取得します。</summary>
        public int Pattern { get; private set; }

        /// <summary>Scrollを取得します。</summary>
        public int Scroll { get; private set; }

        public TestPattern(int pattern, int scroll)
        {
            Pattern = pattern;
            Scroll = scroll;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType()) return false;

            var another = (TestPattern)obj;

            return Pattern == another.Pattern && Scroll == another.Scroll;
        }

        public override int GetHashCode()
        {
            // XOR lets unequal pairs collide: (1, 2) and (2, 1) both hash to 3.
            return Pattern ^ Scroll;
        }
    }
}
