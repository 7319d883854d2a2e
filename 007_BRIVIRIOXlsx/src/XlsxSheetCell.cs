using System;

namespace BRIVIRIO.Xlsx
{
    /// <summary>
    /// シートのセル。
    /// </summary>
    public class XlsxSheetCell
    {
        /// <summary>
        /// 値。
        /// </summary>
        public object Value { get; set; }
        /// <summary>
        /// 規定値。
        /// </summary>
        public object DefaultValue { get; set; }
        /// <summary>
        /// A Func&lt;object, string&gt; that turns Value and DefaultValue into the text written to the
        /// sheet, or null for their own ToString.
        /// </summary>
        public object Formatter { get; set; }
        /// <summary>
        /// R1C1 formula written over the value, or null.
        /// </summary>
        public string Formula { get; set; }

        /// <summary>
        /// True when the value reads the same as the default value.
        /// </summary>
        public bool IsDefault => this.ToString() == this.DefaultValueString();

        /// <summary>
        /// 規定値の文字列。A null default gives an empty string.
        /// </summary>
        public string DefaultValueString()
        {
            return this.Format(this.DefaultValue);
        }

        /// <summary>
        /// The text written to the sheet; a null value gives an empty string.
        /// </summary>
        public override string ToString()
        {
            return this.Format(this.Value);
        }

        private string Format(object value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            return this.Formatter == null ? value.ToString() : ((Func<object, string>)this.Formatter)(value);
        }
    }
}
