/*
 * Exception type that carries no message or inner exception of its own.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ファイル読込時のエラーを表す
    /// </summary>
    public class FileReadException : Exception
    {
        public FileReadException() : base()
        {
        }
    }
}
