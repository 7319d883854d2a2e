/*
 * Converts multi-display patterns to and from a comma-separated text form, and holds a fixed-size
 * group of them. A group's text starts with its slot count, and each pattern follows a [Pattern]
 * marker. A pattern's text is its name followed by its targets, each opened by a
 * [SavePresetMemoryTarget] marker. Parsing works top down: MultiDisplayPatternGroup.Parse splits
 * the text at [Pattern] markers and passes each segment to MultiDisplayPattern.Parse. That method
 * splits at target markers and hands each segment, with the marker removed, to
 * SavePresetMemoryTarget.Parse. A new group starts with every slot holding its own fresh Empty
 * pattern.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// マルチディスプレイのパターンを表します。
    /// </summary>
    public class MultiDisplayPattern
    {
        /// <summary>
        /// パターン名を取得または設定します。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// ターゲットの列挙を取得します。
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<SavePresetMemoryTarget> Targets { get; private set; }

        /// <summary>
        /// ターゲットの数を取得します。
        /// </summary>
        public int Count
        {
            get
            {
                return Targets.Count();
            }
        }

        /// <summary>
        /// 新しいインスタンスを構築します。
        /// </summary>
        /// <param name="name">パターン名です。</param>
        /// <param name="targets">ターゲットの列挙です。</param>
        public MultiDisplayPattern(string name, System.Collections.Generic.IEnumerable<SavePresetMemoryTarget> targets)
        {
            Name = name;
            // Targets wraps a new list copied from targets, so later changes to the caller's
            // sequence do not show here. A null targets throws from ToList.
            Targets = new System.Collections.ObjectModel.ReadOnlyCollection<SavePresetMemoryTarget>(targets.ToList());
        }

        /// <summary>
        /// ターゲットのインデクサ
        /// </summary>
        public SavePresetMemoryTarget this[int index]
        {
            get
            {
                return Targets[index];
            }
        }

        public override string ToString()
        {
            // Writes the name followed by each target's own text, which begins with its
            // [SavePresetMemoryTarget] marker; this is the layout Parse reads back. With no
            // targets the result is the name plus one trailing comma, and a null name contributes
            // nothing.
            return Name + "," + string.Join(",", Targets.Select((s) => s.ToString()));
        }

        /// <summary>
        /// 中身のないパターンを取得します。
        /// </summary>
        public static MultiDisplayPattern Empty
        {
            get
            {
                // Each read builds a new instance with a null name and no targets, so no two
                // callers share one Empty object.
                return new MultiDisplayPattern(null, new List<SavePresetMemoryTarget>());
            }
        }

        /// <summary>
        /// 文字列から生成します。
        /// </summary>
        /// <param name="text">文字列です。</param>
        public static MultiDisplayPattern Parse(string text)
        {
            // 分解
            string[] texts = new string[256];
            // n is treated as the number of tokens written into texts; only texts[0] through
            // texts[n-1] are read below, and texts[0] is later used as the pattern name.
            int n = StringFormat.GetParameterString(text, ref texts);

            // ターゲットの区切りを探す
            List<int> separatedIndeces = new List<int>();
            for (int i = 0; i <= n - 1; i++)
            {
                if (string.IsNullOrEmpty(text))
                {
                    System.Diagnostics.Debug.WriteLine("NULL?", "LANLARELPatternCollection.Parse");
                }

                if (texts[i] == "[SavePresetMemoryTarget]")
                {
                    separatedIndeces.Add(i);
                }
            }
            // Appending n as a final boundary lets the last target run to the end of the tokens.
            // The loop below pairs each boundary with the next one, so k markers give k targets.
            separatedIndeces.Add(n);

            // ターゲットを分割して
            List<SavePresetMemoryTarget> targets = new List<SavePresetMemoryTarget>();
            for (int i = 0; i <= separatedIndeces.Count - 2; i++)
            {
                // A segment runs from just after one boundary to just before the next. Example:
                // markers at 1 and 5 with n = 9 give tokens 2..4 (Take 3) and 6..8.
                int start = separatedIndeces[i] + 1;
                int end = separatedIndeces[i + 1] - 1;
                var r = texts.Skip(start).Take(end - start + 1).ToArray();
                // The tokens are re-joined with commas, without the marker, into the form
                // SavePresetMemoryTarget.Parse reads; its FormatException passes out of this
                // method.
                var target = SavePresetMemoryTarget.Parse(string.Join(",", r));
                targets.Add(target);
            }

            // 返します
            return new MultiDisplayPattern(texts[0], targets);
        }
    }

    /// <summary>
    /// Holds a fixed-length array of pattern slots. The length is set at construction, and no
    /// member here resizes it.
    /// </summary>
    public class MultiDisplayPatternGroup : System.Collections.Generic.IEnumerable<MultiDisplayPattern>
    {
        /// <summary>
        /// パターンを取得します。
        /// </summary>
        private MultiDisplayPattern[] Patternes { get; set; }

        /// <summary>
        /// パターンの数を取得します。
        /// </summary>
        public int Count
        {
            get
            {
                return Patternes.Count();
            }
        }

        /// <summary>
        /// 新しいインスタンスを構築します。
        /// </summary>
        /// <param name="count">パターンの数です。</param>
        public MultiDisplayPatternGroup(int count)
        {
            Patternes = new MultiDisplayPattern[count];
            for (int i = 0; i <= count - 1; i++)
            {
                Patternes[i] = MultiDisplayPattern.Empty;
            }
        }

        /// <summary>
        /// インデクサ
        /// </summary>
        public MultiDisplayPattern this[int index]
        {
            get
            {
                return Patternes[index];
            }

            set
            {
                Patternes[index] = value;
            }
        }

        /// <summary>
        /// 指定した値を設定します。
        /// </summary>
        /// <param name="patterns">インデックスが示すパターンに与える値です。必ず内包比数と同じ数を代入してください。</param>
        public void SetValue(System.Collections.Generic.IEnumerable<MultiDisplayPattern> patterns)
        {
            if (Patternes.Count() != patterns.Count())
            {
                // The sequence must contain exactly one pattern per slot; any other length throws
                // ArgumentException and leaves every slot unchanged.
                throw new ArgumentException();
            }
            else
            {
                for (int i = 0; i <= Patternes.Count() - 1; i++)
                {
                    // Patterns are copied by position, so slot i receives the i-th element of the
                    // sequence.
                    Patternes[i] = patterns.ToList()[i];
                }
            }
        }

        /// <summary>
        /// 全てのパターン番号にEmptyを設定します。
        /// </summary>
        public void ApplyEmptyToPatternsAll()
        {
            for (int i = 0; i <= Patternes.Count() - 1; i++)
            {
                Patternes[i] = MultiDisplayPattern.Empty;
            }
        }

        public IEnumerator<MultiDisplayPattern> GetEnumerator()
        {
            return ((IEnumerable<MultiDisplayPattern>)Patternes).GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return ((IEnumerable<MultiDisplayPattern>)Patternes).GetEnumerator();
        }

        public override string ToString()
        {
            // The text opens with the slot count, which Parse reads back as texts[0]. Because that
            // string is never empty, every pattern is preceded by a comma and a [Pattern] marker.
            string text = Count.ToString();

            foreach (var item in this)
            {
                string separator = string.IsNullOrEmpty(text) ? string.Empty : ",";
                text += separator + "[Pattern]," + item.ToString();
            }

            return text;
        }

        /// <summary>
        /// 文字列からインスタンスを生成します。
        /// </summary>
        /// <param name="text">文字列です。</param>
        /// <returns>新しいインスタンスです。</returns>
        public static MultiDisplayPatternGroup Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                // Null or empty input throws FormatException before any splitting is done.
                throw new FormatException();
            }

            // 分解
            string[] texts = new string[256];
            int n = StringFormat.GetParameterString(text, ref texts);

            // 内包比数
            int count;
            // If the first token is not an integer, TryParse leaves count at 0 and the result is
            // an empty group.
            int.TryParse(texts[0], out count);

            MultiDisplayPatternGroup inst = new MultiDisplayPatternGroup(count);

            // パターンの区切りを探す
            List<int> separatedIndeces = new List<int>();
            for (int i = 0; i <= n - 1; i++)
            {
                if (string.IsNullOrEmpty(text))
                {
                    System.Diagnostics.Debug.WriteLine("NULL?", "LANLARELPatternCollection.Parse");
                }

                if (texts[i] == "[Pattern]")
                {
                    separatedIndeces.Add(i);
                }
            }
            // As in MultiDisplayPattern.Parse, n closes the last segment, so each [Pattern] marker
            // yields one segment.
            separatedIndeces.Add(n);

            // パターンを分割して
            List<MultiDisplayPattern> patterns = new List<MultiDisplayPattern>();
            for (int i = 0; i <= separatedIndeces.Count - 2; i++)
            {
                int start = separatedIndeces[i] + 1;
                int end = separatedIndeces[i + 1] - 1;
                var r = texts.Skip(start).Take(end - start + 1).ToArray();
                var pattern = MultiDisplayPattern.Parse(string.Join(",", r));
                patterns.Add(pattern);
            }

            // Only the first count segments are placed, and any extra segments are ignored. If
            // there are fewer segments than count, the list indexer throws
            // ArgumentOutOfRangeException.
            for (int i = 0; i <= count - 1; i++)
            {
                inst[i] = patterns[i];
            }
            return inst;
        }
    }
}
