/*
 * Checks file and folder names by letting Path.GetFullPath try to resolve them, and turns its
 * usual failure exceptions into false. It also tests extensions and separators on the raw path
 * string. None of these methods open the file or check that it exists, so a name that resolves
 * counts as valid whether or not it is on disk.
 */
using System;
using System.IO;
using System.Linq;

namespace BRIVIRIO.IO
{
    public static class FileHelper
    {
        public static bool IsValidFileName(string fileName)
        {
            try
            {
                // Null, empty and whitespace-only names are rejected here, before resolution, so
                // GetFullPath never sees them.
                if (string.IsNullOrWhiteSpace(fileName))
                {
                    return false;
                }
                // The resolved path is thrown away; only whether this call throws decides the
                // result.
                System.IO.Path.GetFullPath(fileName);
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }

            return true;
        }

        public static bool IsValidFolderName(string folderName)
        {
            try
            {
                // There is no blank check here. A null name still returns false, because
                // ArgumentNullException derives from ArgumentException and is caught below.
                System.IO.Path.GetFullPath(folderName);
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (System.Security.SecurityException)
            {
                return false;
            }
            catch (NotSupportedException)
            {
                return false;
            }
            catch (PathTooLongException)
            {
                return false;
            }

            return true;
        }

        public static bool IsSpecificExtension(string path, ExtensionType type)
        {
            switch (type)
            {
                case ExtensionType.Txt:
                    // GetExtension keeps the leading dot, so "notes.txt" and "NOTES.Txt" both
                    // match. A path with no extension gives an empty string and fails.
                    return ".TXT" == System.IO.Path.GetExtension(path).ToUpper();
                default:
                    throw new NotImplementedException();
            }
        }

        public static bool ContainsDirectorySeparatorChar(string path)
        {
            // Both separator characters are checked on every platform, so "a/b" and "a\\b" each
            // return true.
            return path.Contains("\\") || path.Contains("/");
        }
    }
}
