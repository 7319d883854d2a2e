/*
 * Holds a horizontal and vertical offset, written and read in the "H:n V:n" form, and turns it by
 * quarter turns. For each Rotate value, ReverseRotation undoes Rotation. InvalidVideoPosition
 * marks an unavailable value that prints as "--".
 */
namespace BRIVIRIO
{
	public class VideoPosition
	{
		public int Horizontal { get; private set; }
		public int Vertical { get; private set; }

		public VideoPosition(int horizontal, int vertical)
		{
			this.Horizontal = horizontal;
			this.Vertical = vertical;
		}

		public override string ToString()
		{
			return "H:" + this.Horizontal.ToString() + " V:" + this.Vertical.ToString();
		}

		/// <summary>
		/// Each read builds a new zero position, so every caller gets its own instance.
		/// </summary>
		public static VideoPosition Empty
		{
			get { return new VideoPosition(0, 0); }
		}

		public static string HString(VideoPosition position)
		{
			// An invalid position yields its "--" text instead of the -9999 coordinate.
			if (position is InvalidVideoPosition)
			{
				return position.ToString();
			}
			return position.Horizontal.ToString();
		}
		public static string VString(VideoPosition position)
		{
			if (position is InvalidVideoPosition)
			{
				return position.ToString();
			}
			return position.Vertical.ToString();
		}

		public object Clone()
		{
			return new VideoPosition(this.Horizontal, this.Vertical);
		}

		public static VideoPosition Parse(string text)
		{
			int horizontal;
			// A field that fails to parse stays 0, since int.TryParse sets its out value to 0 on
			// failure.
			int.TryParse(StringFormat.ExtractParameterText(text, "H:", " "), out horizontal);
			int vertical;
			int.TryParse(StringFormat.ExtractParameterText(text, "V:"), out vertical);
			return new VideoPosition(horizontal, vertical);
		}

		/// <summary>
		/// Deg90 maps (3, 1) to (-1, 3) and Deg270 maps it to (1, -3); other Rotate values throw.
		/// </summary>
		public VideoPosition Rotation(Rotate degree)
		{
			int horizontal, vertical;
			switch (degree)
			{
				case Rotate.Deg0:
					horizontal = this.Horizontal;
					vertical = this.Vertical;
					break;
				case Rotate.Deg90:
					horizontal = -this.Vertical;
					vertical = this.Horizontal;
					break;
				case Rotate.Deg180:
					horizontal = -this.Horizontal;
					vertical = -this.Vertical;
					break;
				case Rotate.Deg270:
					horizontal = this.Vertical;
					vertical = -this.Horizontal;
					break;
				default: throw new System.ArgumentException();
			}
			return new VideoPosition(horizontal, vertical);
		}
		/// <summary>
		/// Deg90 here maps (-1, 3) back to (3, 1).
		/// </summary>
		public VideoPosition ReverseRotation(Rotate degree)
		{
			int horizontal, vertical;
			switch (degree)
			{
				case Rotate.Deg0:
					horizontal = this.Horizontal;
					vertical = this.Vertical;
					break;
				case Rotate.Deg90:
					horizontal = this.Vertical;
					vertical = -this.Horizontal;
					break;
				case Rotate.Deg180:
					horizontal = -this.Horizontal;
					vertical = -this.Vertical;
					break;
				case Rotate.Deg270:
					horizontal = -this.Vertical;
					vertical = this.Horizontal;
					break;
				default: throw new System.ArgumentException();
			}
			return new VideoPosition(horizontal, vertical);
		}
		/// <summary>
		/// Negates both coordinates, e.g. (3, 1) becomes (-3, -1).
		/// </summary>
		public VideoPosition Reverse()
		{
			return this.Rotation(Rotate.Deg180);
		}

		public override bool Equals(object obj)
		{
			// The exact-type check keeps a VideoPosition from equalling an InvalidVideoPosition,
			// even at (-9999, -9999).
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}
			var target = (VideoPosition)obj;
			return (this.Horizontal == target.Horizontal) && (this.Vertical == target.Vertical);
		}
		public override int GetHashCode()
		{
			return this.Horizontal ^ this.Vertical;
		}
	}

	/// <summary>
	/// Keeps the base Equals, so two instances with -9999 coordinates are equal whatever their
	/// ErrorCode.
	/// </summary>
	public class InvalidVideoPosition : VideoPosition
	{
		public int ErrorCode { get; protected set; }

		public InvalidVideoPosition(int errorCode)
			: base(-9999, -9999)
		{
			this.ErrorCode = errorCode;
		}

		public override string ToString()
		{
			return "--";
		}
	}
}
