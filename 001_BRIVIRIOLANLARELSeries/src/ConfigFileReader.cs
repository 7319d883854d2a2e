/*
 * Reads the last used solution file path from the XML settings file in the user's application data
 * folder, in the format ConfigFileWriter produces. Read throws on any missing element, and
 * TryGetPatternListFilePath turns the expected file and XML errors into a false result.
 */
using System.Windows.Forms;
using System.Xml.Linq;
using System;
using System.Security;
using System.IO;

namespace BRIVIRIO.LANLARELSeries
{
    public class ConfigFileReader
    {
        public string Read(string fileName)
        {
            XElement xmlDoc = XDocument.Load(fileName).Element("DATAOBJ");
            // Element returns null when the root is not DATAOBJ, so a missing level anywhere in
            // DATAOBJ/DATA/SolutionFilePath becomes a FileFormatException.
            if (xmlDoc == null)
            {
                throw new FileFormatException();
            }

            XElement dataElement = xmlDoc.Element("DATA");
            if (dataElement == null)
            {
                throw new FileFormatException();
            }

            XElement path = dataElement.Element("SolutionFilePath");
            if (path == null)
            {
                throw new FileFormatException();
            }

            return path.Value;
        }

        public static bool TryGetPatternListFilePath(out string filePath)
        {
            // This is set first so the out value is empty whenever false is returned.
            filePath = string.Empty;

            try
            {
                ConfigFileReader loader = new ConfigFileReader();
                string configPath = GetConfigFilePath();
                filePath = loader.Read(configPath);

                return true;
            }
            catch (FileFormatException ex)
            {
                Console.WriteLine(ex.Message);
            }
            catch (FileNotFoundException ex)
            {
                Console.WriteLine(ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine(ex.Message);
            }
            catch (SecurityException ex)
            {
                Console.WriteLine(ex.Message);
            }
            catch (IOException ex)
            {
                // FileNotFoundException derives from IOException, so its catch must stay above
                // this one. Other IO errors, such as a missing folder, land here.
                Console.WriteLine(ex.Message);
            }
            catch (System.Xml.XmlException ex)
            {
                Console.WriteLine(ex.Message);
            }

            return false;
        }

        private static string GetConfigFilePath()
        {
            return Application.UserAppDataPath + "\\" + Program.GetConfigFileName();
        }
    }
}
