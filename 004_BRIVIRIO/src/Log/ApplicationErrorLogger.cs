/*
 * Appends a short record of an exception to Error.txt under the local application data folder,
 * using code page 932. The record holds the time, a file name, a line number and the message. Save
 * returns true after writing.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace BRIVIRIO.Log
{

	public class ApplicationErrorLogger
    {
		public bool Save( Exception e )
        {
			string errorLogPath = Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData) + @"\Error.txt";
			if ( String.IsNullOrEmpty(errorLogPath) )
			{
				return false;
			}

			using ( var writer = new StreamWriter(errorLogPath, true, System.Text.Encoding.GetEncoding(932)) )
			{
				var st = new StackTrace(e, true);
				var filename = "";
				var line = 0;
				if ( st.FrameCount != 0 )
				{
					// This takes the last frame, the one farthest from the throw point. The file
					// and line stay empty and 0 when there are no frames.
					filename = st.GetFrames().Last().GetFileName();
					line = st.GetFrames().Last().GetFileLineNumber();
				}
				writer.WriteLine(  "DateTime:" + DateTime.Now.ToString() );
				writer.WriteLine(  "FileName:" + filename );
				writer.WriteLine(  "Line:" + line.ToString() );
				writer.WriteLine(  "Message" + e.Message  );
				writer.WriteLine();
			}

			return true;
		}   
    }
}
