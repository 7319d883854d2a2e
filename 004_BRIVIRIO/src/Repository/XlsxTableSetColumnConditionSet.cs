/*
 * Describes one column to generate: the setting path and an optional formatter, header name and
 * padding. The table factory builds the header from Path whenever Name is null or empty.
 */
using System;

namespace BRIVIRIO.Repository
{
    public class XlsxTableSetColumnConditionSet
    {
        public String Path { get; set; }
        public Object Formatter { get; set; }
        public string Name { get; private set; }
        public int PaddingToNextID { get; private set; }

        public XlsxTableSetColumnConditionSet()
        {
        }

        public XlsxTableSetColumnConditionSet(string path, Object formatter = null, string name = null, int paddingToNextID = 0)
        {
            this.Path = path;
            this.Formatter = formatter;
            this.Name = name;
            this.PaddingToNextID = paddingToNextID;
        }
    }
}
