/*
 * Stores four border sizes, either in dots or millimetres depending on BezelType, plus an on/off
 * flag that raises IsUsedChanged on every assignment. The Add and Remove methods convert one
 * border into a share of the monitor on a caller-chosen scale, then shift a position or size by
 * that share. Add moves a position outward and enlarges a size; Remove does the opposite. While
 * IsUsed is false, every one of them returns its input unchanged. IsValidate bounds each border
 * between zero and one twentieth of a reference size, and ToString and Parse round-trip the values
 * through a six-field comma text.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// 前後左右のベゼル付き
    /// </summary>
    public class Bezel
    {
        public int Top { get; private set; } = 10;
        public int Bottom { get; private set; } = 10;
        public int Left { get; private set; } = 10;
        public int Right { get; private set; } = 10;

        private bool _IsUsed { get; set; }
        /// <summary>
        /// This is a plain delegate field rather than an event, so DisplayMonitor attaches to it
        /// with +=. RaiseBezelChanged invokes it with the new IsUsed value.
        /// </summary>
        public EventHandler<bool> IsUsedChanged;

        public BezelType Type { get; private set; }

        public bool IsUsed
        {
            get => _IsUsed;
            // Every assignment raises IsUsedChanged, even when the value does not change.
            set
            {
                _IsUsed = value;
                RaiseBezelChanged();
            }
        }

        /// <summary>
        /// 各値はmiliで指定する。
        /// </summary>
        /// <param name="top"></param>
        /// <param name="bottom"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        public Bezel(int top, int bottom, int left, int right, BezelType type)
        {
            Top = top;
            Bottom = bottom;
            Left = left;
            Right = right;
            Type = type;
        }

        /// <summary>
        /// Converts the Left or Right border into per-mille of the monitor and subtracts it, so the
        /// position moves outward by the border. Dot divides by the horizontal resolution,
        /// MiliMeter by Width. Example: Dot, Left 10 on a 1920-wide resolution gives 10*1000/1920 =
        /// 5 (integer division), so 300 becomes 295. Every method here counts a whole monitor as
        /// scale: 1000, or the scale of the caller's rectangles (ProductRectangleScale).
        /// </summary>
        public int AddHorizontalPosition(MultiDisplayMonitor monitor, int horizontalPosition, bool isLeft = true, int scale = 1000)
        {
            int newPosition = horizontalPosition;
            // An unused bezel leaves the position untouched, so callers can apply these methods
            // unconditionally.
            if (IsUsed==false) return newPosition;
            int targetValue = isLeft ? Left : Right;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    // The Dot branch needs monitor.Resolution and the MiliMeter branch needs
                    // monitor.Width. A null monitor throws here, and a zero divisor throws
                    // DivideByZeroException.
                    int horizontal = monitor.Resolution.GetHorizontal();
                    value = targetValue * scale / horizontal;
                    newPosition -= value;
                    break;
                case BezelType.MiliMeter:
                    value = scale * targetValue / monitor.Width;
                    newPosition -= value;
                    break;
                default:
                    // Any BezelType value other than Dot or MiliMeter throws.
                    throw new InvalidOperationException();
            }
            return newPosition;
        }
        /// <summary>
        /// Vertical counterpart of AddHorizontalPosition, using Top or Bottom against the vertical
        /// resolution or Height. Example: MiliMeter, Top 10, Height 550, scale 1000 gives 10000/550
        /// = 18, so 500 becomes 482.
        /// </summary>
        public int AddVerticalPosition(MultiDisplayMonitor monitor, int verticalPosition, bool isTop = true, int scale = 1000)
        {
            int newPosition = verticalPosition;
            if (IsUsed == false) return newPosition;
            int targetValue = isTop ? Top : Bottom;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    value = targetValue * scale / monitor.Resolution.GetVertical();
                    newPosition -= value;
                    break;
                case BezelType.MiliMeter:
                    value = scale * targetValue / monitor.Height;
                    newPosition -= value;
                    break;
                default:
                    throw new InvalidOperationException();
            }
            return newPosition;
        }
        /// <summary>
        /// Enlarges a width by the chosen side's border share. Example: Dot, Right 10, 1920
        /// horizontal, scale 1000 gives 5, so 300 becomes 305. The share is rounded the same way as
        /// in AddHorizontalPosition, so applying both to the same side moves that edge out by the
        /// share and leaves the opposite edge where it was.
        /// </summary>
        public int AddWidth(MultiDisplayMonitor monitor, int width, bool isLeft = true, int scale = 1000)
        {
            int newWidth = width;
            if (IsUsed == false) return newWidth;
            int positionAtFront = isLeft ? Left : Right;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    value = (positionAtFront * scale) / monitor.Resolution.GetHorizontal();
                    newWidth += value;
                    break;
                case BezelType.MiliMeter:
                    value = (positionAtFront * scale) / monitor.Width;
                    newWidth += value;
                    break;
                default:
                    throw new InvalidOperationException();
            }
            return newWidth;
        }
        /// <summary>
        /// Vertical counterpart of AddWidth. Example: MiliMeter, Bottom 10, Height 550 adds 18 per
        /// 1000.
        /// </summary>
        public int AddHeight(MultiDisplayMonitor monitor, int height, bool isTop = true, int scale = 1000)
        {
            int newHeight = height;
            if (IsUsed == false) return newHeight;
            int vertical = isTop ? Top : Bottom;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    value = (vertical * scale) / monitor.Resolution.GetVertical();
                    newHeight += value;
                    break;
                case BezelType.MiliMeter:
                    value = (vertical * scale) / monitor.Height;
                    newHeight += value;
                    break;
                default:
                    throw new InvalidOperationException();
            }
            return newHeight;
        }

        /// <summary>
        /// Inverse of AddHorizontalPosition: it adds the same integer share instead of subtracting
        /// it. Calling Remove after Add with the same monitor, side and scale therefore restores
        /// the original value exactly.
        /// </summary>
        public int RemoveHorizontalPosition(MultiDisplayMonitor monitor, int horizontalPosition, bool isLeft = true, int scale = 1000)
        {
            int newPosition = horizontalPosition;
            if (IsUsed == false) return newPosition;
            int horizontalValue = isLeft ? Left : Right;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    int horizontal = monitor.Resolution.GetHorizontal();
                    value = horizontalValue * scale / horizontal;
                    newPosition += value;
                    break;
                case BezelType.MiliMeter:
                    value = scale * horizontalValue / monitor.Width;
                    newPosition += value;
                    break;
                default:
                    throw new InvalidOperationException();
            }
            return newPosition;
        }
        /// <summary>
        /// Inverse of AddVerticalPosition, moving the position back inward by the Top or Bottom
        /// share.
        /// </summary>
        public int RemoveVerticalPosition(MultiDisplayMonitor monitor, int verticalPosition, bool isTop = true, int scale = 1000)
        {
            int newPosition = verticalPosition;
            if (IsUsed == false) return newPosition;
            int verticalValue = isTop ? Top : Bottom;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    value = verticalValue * scale / monitor.Resolution.GetVertical();
                    newPosition += value;
                    break;
                case BezelType.MiliMeter:
                    value = scale * verticalValue / monitor.Height;
                    newPosition += value;
                    break;
                default:
                    throw new InvalidOperationException();
            }

            return newPosition;
        }
        /// <summary>
        /// Inverse of AddWidth. Example: Dot, Left 10, 1920 horizontal, scale 1000 turns 305 back
        /// into 300.
        /// </summary>
        public int RemoveWidth(MultiDisplayMonitor monitor, int width, bool isLeft = true, int scale = 1000)
        {
            int newWidth = width;
            if (IsUsed == false) return newWidth;
            int horizontalValue = isLeft ? Left : Right;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    int horizontal = monitor.Resolution.GetHorizontal();
                    value = horizontalValue * scale / horizontal;
                    newWidth -= value;
                    break;
                case BezelType.MiliMeter:
                    value = horizontalValue * scale / monitor.Width;
                    newWidth -= value;
                    break;
                default:
                    throw new InvalidOperationException();

            }
            return newWidth;
        }
        /// <summary>
        /// Inverse of AddHeight, shrinking the height by the Top or Bottom share.
        /// </summary>
        public int RemoveHeight(MultiDisplayMonitor monitor, int height, bool isTop = true, int scale = 1000)
        {
            int newHeight = height;
            if (IsUsed == false) return newHeight;
            int verticalValue = isTop ? Top : Bottom;
            int value = 0;
            switch (Type)
            {
                case BezelType.Dot:
                    value = verticalValue * scale / monitor.Resolution.GetVertical();
                    newHeight -= value;
                    break;
                case BezelType.MiliMeter:
                    value = verticalValue * scale / monitor.Height;
                    newHeight -= value;
                    break;
                default:
                    throw new InvalidOperationException();
            }

            return newHeight;
        }
        /// <summary>
        /// Checks the raw border values against a resolution in dots, whatever Type is. Example: a
        /// 1920-dot horizontal limit is 1920/20 = 96, so a Left of 97 fails.
        /// </summary>
        public bool IsValidate(ResolutionType type)
        {
            if (IsOverMinimum()) return false;
            if (IsOverMaximum(type)) return false;
            return true;
        }
        /// <summary>
        /// Same check against the monitor's physical size. Example: Width 550 allows at most 27, so
        /// a Right of 30 fails.
        /// </summary>
        public bool IsValidate(int monitorWidth, int monitorHeight)
        {
            if (IsOverMinimum()) return false;
            if (IsOverMaximum(monitorWidth, monitorHeight)) return false;
            return true;
        }
        /// <summary>
        /// Despite its name, this returns true when any border is negative, which IsValidate treats
        /// as invalid.
        /// </summary>
        private bool IsOverMinimum()
        {
            if (Left < 0) return true;
            if (Right < 0) return true;
            if (Top < 0) return true;
            if (Bottom < 0) return true;
            return false;
        }
        private bool IsOverMaximum(ResolutionType type)
        {
            // The limit is truncated by integer division, and a border equal to the limit still
            // passes.
            int limitHorizontal = type.GetHorizontal() / 20;
            if (limitHorizontal < this.Left) return true;
            if (limitHorizontal < this.Right) return true;
            int limitVertical = type.GetVertical() / 20;
            if (limitVertical < this.Top) return true;
            if (limitVertical < this.Bottom) return true;
            return false;
        }
        private bool IsOverMaximum(int monitorWidth, int monitorHeight)
        {
            int limitHorizontal = monitorWidth / 20;
            if (limitHorizontal < this.Left) return true;
            if (limitHorizontal < this.Right) return true;
            int limitVertical = monitorHeight / 20;
            if (limitVertical < this.Top) return true;
            if (limitVertical < this.Bottom) return true;
            return false;
        }

        /// <summary>
        /// Each access builds a new instance with 10 on every side and IsUsed false, so no handlers
        /// carry over between callers.
        /// </summary>
        public static Bezel Empty => new Bezel(10, 10, 10, 10, BezelType.MiliMeter);

        /// <summary>
        /// Same defaults as Empty, but with the unit chosen by the caller.
        /// </summary>
        public static Bezel CreateEmpty(BezelType type) => new Bezel(10, 10, 10, 10, type);

        /// <summary>
        /// ","区切りで6つの値を結合した文字列にして返す。
        /// Left,Right,Top,Bottom,Type,IsUsed
        /// IsUsedは0or1で表す。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            int isUsed = IsUsed == false ? 0 : 1;
            // Type.ToString() yields the enum member name, which is what Parse matches with
            // nameof.
            return this.Left.ToString() + "," + this.Right.ToString() + "," + this.Top.ToString() + "," + this.Bottom.ToString() + "," + Type.ToString() + "," + isUsed.ToString();
        }

        /// <summary>
        /// ","区切りで6つの値をしたテキストからBezelを作成する。
        /// Left,Right,Top,Bottom,Type,IsUsed
        /// IsUsedは0or1で表す。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static Bezel Parse(string text)
        {
            string[] parameters = new string[6];
            // After this call, parameters is expected to hold the fields in ToString order: Left,
            // Right, Top, Bottom, Type, IsUsed.
            StringFormat.GetParameterString(text, ref parameters, 0);
            int left, right, top, bottom;
            // A field that fails to parse leaves its value at 0 instead of throwing.
            int.TryParse(parameters[0], out left);
            int.TryParse(parameters[1], out right);
            int.TryParse(parameters[2], out top);
            int.TryParse(parameters[3], out bottom);
            BezelType type;
            // The name match is exact and case-sensitive; any other text, including null, throws
            // InvalidCastException.
            switch (parameters[4])
            {
                case nameof(BezelType.Dot):
                    type = BezelType.Dot;
                    break;
                case nameof(BezelType.MiliMeter):
                    type = BezelType.MiliMeter;
                    break;
                default:
                    throw new InvalidCastException();
            }
            // The constructor takes top and bottom first, so the values are reordered from the
            // text's Left, Right, Top, Bottom order.
            Bezel bezel = new Bezel(top, bottom, left, right, type);
            bool isUsed;
            switch (parameters[5])
            {
                case "0":
                    isUsed = false;
                    break;
                case "1":
                    isUsed = true;
                    break;
                default:
                    throw new InvalidCastException();
            }
            // The bezel is brand new and no handler can be attached yet, so this assignment raises
            // no outside notification.
            bezel.IsUsed = isUsed;
            return bezel;
        }

        private void RaiseBezelChanged()
        {
            // The null check skips the call when nothing is subscribed.
            if (this.IsUsedChanged != null)
            {
                this.IsUsedChanged(this, this.IsUsed);
            }
        }
    }
}
