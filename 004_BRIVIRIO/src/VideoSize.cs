/*
 * Holds a width and height in the "H:n V:n" text form, with parsing, cloning and value equality.
 * InvalidVideoSize stands for an unavailable size that prints as "--".
 */
namespace BRIVIRIO
{
	public class VideoSize : System.ICloneable
	{
		public int Horizontal { get; private set; }
		public int Vertical { get; private set; }

		public VideoSize(int horizontal, int vertical)
		{
			this.Horizontal = horizontal;
			this.Vertical = vertical;
		}

		public override string ToString()
		{
			return "H:" + this.Horizontal.ToString() + " V:" + this.Vertical.ToString();
		}
		public object Clone()
		{
			return new VideoSize(this.Horizontal, this.Vertical);
		}

		/// <summary>
		/// Returns a new 0 by 0 size on each read.
		/// </summary>
		public static VideoSize Empty
		{
			get { return new VideoSize(0, 0); }
		}

		public static string HString(VideoSize size)
		{
			if (size is InvalidVideoSize)
			{
				return size.ToString();
			}
			return size.Horizontal.ToString();
		}
		public static string VString(VideoSize size)
		{
			if (size is InvalidVideoSize)
			{
				return size.ToString();
			}
			return size.Vertical.ToString();
		}

		public static VideoSize Parse(string text)
		{
			int horizontal;
			// Uses the markers ToString writes; a field that fails to parse becomes 0 through
			// int.TryParse.
			int.TryParse(StringFormat.ExtractParameterText(text, "H:", " "), out horizontal);
			int vertical;
			int.TryParse(StringFormat.ExtractParameterText(text, "V:"), out vertical);
			return new VideoSize(horizontal, vertical);
		}

		public override bool Equals(object obj)
		{
			// The exact-type check keeps a VideoSize from equalling an InvalidVideoSize with the
			// same -9999 fields.
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}
			var target = (VideoSize)obj;
			return (this.Horizontal == target.Horizontal) && (this.Vertical == target.Vertical);
		}
		public override int GetHashCode()
		{
			return this.Horizontal ^ this.Vertical;
		}
	}

	/// <summary>
	/// Listing ICloneable again makes interface calls reach the new Clone below, so cloning through
	/// ICloneable keeps the invalid type and its ErrorCode.
	/// </summary>
	public class InvalidVideoSize : VideoSize, System.ICloneable
	{
		public int ErrorCode { get; protected set; }

		public InvalidVideoSize(int errorCode)
			: base(-9999, -9999)
		{
			this.ErrorCode = errorCode;
		}
		public new object Clone()
		{
			return new InvalidVideoSize(this.ErrorCode);
		}

		public override string ToString()
		{
			return "--";
		}

		public override bool Equals(object obj)
		{
			// Any two InvalidVideoSize instances are equal, whatever their ErrorCode.
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}
			var target = (InvalidVideoSize)obj;
			return true;
		}
		public override int GetHashCode()
		{
			// Both fields are -9999, so the hash is always -9999 ^ -9999 = 0, which keeps it
			// consistent with the Equals above.
			return this.Horizontal ^ this.Vertical;
		}
	}
}
