/*
 * Writes the settings file that ConfigFileReader reads: a DATAOBJ root with a HEADER carrying TYPE
 * and VERSION attributes and a DATA element holding the last used solution path. Save replaces any
 * existing file.
 */
using System.Xml.Linq;

namespace BRIVIRIO.LANLARELSeries
{
    public class ConfigFileWriter
    {
        public void Write(string fileName, string lastUsedSolutionPath)
        {
            XElement solutionFilePath = new XElement("SolutionFilePath");
            solutionFilePath.SetValue(lastUsedSolutionPath);

            XDocument saveDocument = new XDocument(
                new XDeclaration("1.0", "utf-8", "no"),
                new XElement("DATAOBJ",
                    new XElement("HEADER",
                        new XAttribute("TYPE", "DID"),
                        new XAttribute("VERSION", "1.0")),
                    new XElement("DATA", solutionFilePath)));
            saveDocument.Save(fileName);
        }
    }
}
