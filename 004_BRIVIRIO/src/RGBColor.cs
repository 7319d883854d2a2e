/*
 * Holds red, green and blue integers that cannot be changed after construction. The type converts
 * them to System.Drawing.Color and writes and reads the "R:n G:n B:n" text form. A negative Red
 * marks the whole colour as unavailable: such a colour prints as "--" and cannot be converted.
 */
namespace BRIVIRIO
{
	public class RGBColor : System.ICloneable
	{
		public int Red { get; private set; }
		public int Green { get; private set; }
		public int Blue { get; private set; }

		public RGBColor(int red, int green, int blue)
		{
			this.Red = red;
			this.Green = green;
			this.Blue = blue;
		}

		public static RGBColor CreateDefault()
		{
			return new RGBColor(0, 0, 0);
		}

		public System.Drawing.Color ToColor()
		{
			if (this.Red < 0)
			{
				// This check only covers the negative-Red marker; Color.FromArgb itself also
				// throws ArgumentException for any component outside 0 to 255.
				throw new System.ArgumentException();
			}
			return System.Drawing.Color.FromArgb(this.Red, this.Green, this.Blue);
		}

		public override string ToString()
		{
			if (this.Red < 0)
			{
				return "--";
			}
			// (10, 20, 30) prints as "R:10 G:20 B:30", the form Parse reads back.
			return "R:" + this.Red.ToString() + " G:" + this.Green.ToString() + " B:" + this.Blue.ToString();
		}

		public object Clone()
		{
			return new RGBColor(this.Red, this.Green, this.Blue);
		}

		public static string RedString(RGBColor color)
		{
			if (color.Red < 0)
			{
				return "--";
			}
			return color.Red.ToString();
		}
		public static string GreenString(RGBColor color)
		{
			// Green and Blue also test Red, so one negative Red hides every channel.
			if (color.Red < 0)
			{
				return "--";
			}
			return color.Green.ToString();
		}
		public static string BlueString(RGBColor color)
		{
			if (color.Red < 0)
			{
				return "--";
			}
			return color.Blue.ToString();
		}

		public static RGBColor Parse(string text)
		{
			int red;
			// Each field is read between its own marker and the next one; a field that fails to
			// parse stays 0, since int.TryParse sets its out value to 0 on failure.
			int.TryParse(StringFormat.ExtractParameterText(text, "R:", " G:"), out red);
			int green;
			int.TryParse(StringFormat.ExtractParameterText(text, "G:", " B:"), out green);
			int blue;
			int.TryParse(StringFormat.ExtractParameterText(text, "B:"), out blue);
			return new RGBColor(red, green, blue);
		}

		public override bool Equals(object obj)
		{
			if (obj == null || this.GetType() != obj.GetType())
			{
				return false;
			}
			var target = (RGBColor)obj;
			return (this.Red == target.Red) && (this.Green == target.Green) && (this.Blue == target.Blue);
		}
		/// <summary>
		/// Equal colours always give equal hashes, because the XOR is taken over the same three
		/// values.
		/// </summary>
		public override int GetHashCode()
		{
			return this.Red ^ this.Green ^ this.Blue;
		}
	}
}
