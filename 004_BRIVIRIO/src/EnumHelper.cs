/*
 * Checks whether an integer equals the value of any member of a given enum type by scanning
 * Enum.GetValues.
 */
using System;

namespace BRIVIRIO
{
    public static class EnumHelper
    {
        /// <summary>
        /// 指定された値がEnumに定義されているかどうか判定する
        /// </summary>
        /// <param name="type">判定したいEnum型</param>
        /// <param name="value">判定する値</param>
        public static bool ContainsValue(Type type, int value)
        {
            // A type that is not an enum gives false instead of throwing.
            if(type.IsSubclassOf(typeof(Enum)) == false)
            {
                return false;
            }

            foreach( object v in Enum.GetValues(type))
            {
                // Unboxing to int requires an int-based enum; a member of, say, a byte-based enum
                // throws InvalidCastException.
                if( (int)v == value )
                {
                    return true;
                }
            }

            return false;
        }
    }
}
