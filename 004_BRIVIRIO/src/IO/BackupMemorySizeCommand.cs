/*
 * Builds the request for a backup memory size and reads the size back out of the reply. Parse
 * expects the size as an integer in the fourth parsed field.
 */
using System;

namespace BRIVIRIO.IO
{
    public static class BackupMemorySizeCommand
    {
        /// <summary>
        /// バックアッブメモリサイズ取得コマンドを生成する。
        /// </summary>
        public static string CreateGetCommand(ProductModel model, int type)
        {
            return "@GDG,GMS,"+ type.ToString();
        }

        public static int Parse(ProductModel model,string receiveCommand)
        {
            var parameters = new string[256]; // 足りない場合は増やす

            StringFormat.ConvertCommandToParameters(receiveCommand, ref parameters);

            int size;
            // Index 3 is the fourth field. A missing or non-numeric value makes TryParse fail, and
            // that failure is reported as InvalidCastException rather than returned as a default
            // size.
            if(! int.TryParse(parameters[3], out size))
            {
                throw new InvalidCastException();
            }

            return size;
        }
    }
}
