/*
 * Reads the DEPENDENCY child of a page-tree element and maps each child element's name to its text
 * parsed as an integer.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    class DependencyBuilder
    {
        public Dictionary<string, int> Build(XElement pageTreeElement)
        {
            // If there is no DEPENDENCY child, Element returns null and the Elements call in
            // GetDependecy throws.
            return GetDependecy(pageTreeElement.Element("DEPENDENCY"));
        }

        private Dictionary<string, int> GetDependecy(XElement dependencyElement)
        {
            var dic = new Dictionary<string, int>();
            foreach (XElement item in dependencyElement.Elements())
            {
                var key = item.Name.ToString();
                // Non-integer text makes int.Parse throw a FormatException.
                var value = int.Parse(item.Value);
                // Add throws on a repeated element name.
                dic.Add(key, value);
            }
            return dic;
        }

    }
}
