using System;

namespace BRIVIRIO.Repository
{
    /// <summary>
    /// Describes one table column: the setting path, a formatter, an optional header name and
    /// padding.
    /// </summary>
    public class XlsxTableSetColumnConditionSet
    {
        public String Path { get; private set; }
        public Object Formatter { get; private set; }
        public string Name { get; private set; }
        public int PaddingToNextID { get; private set; }

        /// <summary>
        /// When name is null or empty, the table factories build the header from the path instead.
        /// </summary>
        public XlsxTableSetColumnConditionSet(string path, Object formatter, string name = null, int paddingToNextID = 0)
        {
            this.Path = path;
            this.Formatter = formatter;
            this.Name = name;
            this.PaddingToNextID = paddingToNextID;
        }
    }
}
