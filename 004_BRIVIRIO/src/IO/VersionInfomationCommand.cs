/*
 * Builds the "@GIV" query and turns its reply into a VersionInformation by finding which
 * ProductModel's ID appears in the reply. The model text is looked for first in field 0 and, if no
 * model matches there, in field 3. The version is taken from the field right after the one that
 * matched.
 */
using System;
using System.Collections.Generic;

namespace BRIVIRIO.IO {
    /// <summary>
    /// Thrown when a parameter contains no known model ID, or is null or empty.
    /// </summary>
    public class InCompatibleModelException : Exception {
        public InCompatibleModelException () {}
    }

    public static class VersionInfomationCommand
    {
        public static string CreateGetCommand()
        {
            return "@GIV";
        }

        public static bool IsReceiveCommand(string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            try
            {
                // Only whether this call throws matters here; the returned model is discarded.
                ConvertToModel(parameters[0]);
            }
            catch (KeyNotFoundException)
            {
                return false;
            }
            catch (InCompatibleModelException)
            {
                // The fallback needs at least five fields, because it reads index 3 here and Parse
                // reads index 4. If this second lookup throws, the exception is not caught by this
                // try; it leaves the method instead of producing false.
                if (parameterCount < 5) return false;
                ConvertToModel(parameters[3]);
            }

            return true; // 特に検査するものがないのでtrueを返す
        }

        public static VersionInformation Parse(string receiveCommand)
        {
            if (!IsReceiveCommand(receiveCommand)) throw new ArgumentException();

            var parameters = new string[256]; // 足りない場合は増やす
            var parameterCount = StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            try
            {
                // The lookup order matches IsReceiveCommand: when field 0 matches, it holds the
                // model and field 1 holds the version.
                var model = ConvertToModel(parameters[0]);
                var version = parameters[1];

                return new VersionInformation(model, version);
            }
            catch (InCompatibleModelException)
            {
                // 5個未満のパラメータしかない場合はおかしい。
                if (parameterCount < 5) throw new ArgumentException();

                // The fallback reads the model from field 3 and the version from field 4. For
                // example, in a reply "a,b,c,<id>,2.0" where field 0 matches no ID, the result is
                // the model for <id> with version "2.0".
                var model = ConvertToModel(parameters[3]);
                var version = parameters[4];

                return new VersionInformation(model, version);
            }
        }

        private static ProductModel ConvertToModel(string paramerter)
        {
            try
            {
                if (String.IsNullOrEmpty(paramerter))
                {
                    throw new System.ArgumentException();
                }

                // Models are tried in enum order, and the first whose ID occurs anywhere in the
                // parameter wins, so an ID that is a substring of another can match first. Each
                // candidate is also written to the console.
                foreach (var pmodel in (ProductModel[])Enum.GetValues(typeof(ProductModel)))
                {
                    System.Console.WriteLine("Parameter:" + paramerter + " Model:" + pmodel.ToID());
                    if (0 <= paramerter.IndexOf(pmodel.ToID()))
                    {
                        return pmodel;
                    }
                }
            }
            catch (System.ArgumentException)
            {
                // Any ArgumentException raised inside the try, including the one from the
                // null-or-empty check, is reported as InCompatibleModelException.
                throw new InCompatibleModelException();
            }
            // Reached when no model ID occurs in the parameter.
            throw new InCompatibleModelException();

        }
    }    
}
