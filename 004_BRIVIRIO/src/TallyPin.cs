/*
 * Holds pin settings as integers fixed at construction, with a contact-closure variant that also
 * carries a channel. Clone is virtual, so copying through a TallyPin reference keeps the runtime
 * type and its extra field.
 */
namespace BRIVIRIO
{
    internal class ContactClosurePin : TallyPin
    {
        public int Channel { get; private set; }
        public ContactClosurePin(int channel, int pinNo, int pinControl, int palseWidth) : base(pinNo, pinControl, palseWidth)
        {
            Channel = channel;
        }
        /// <summary>
        /// Overrides Clone so that Channel is copied too; the base version would drop it.
        /// </summary>
        public override TallyPin Clone()
        {
            return new ContactClosurePin(Channel, PinNo, PinControl, PalseWidth);
        }
    }

    public class TallyPin
    {
        public int PinNo { get; private set; }
        public int PinControl { get; private set; }
        public int PalseWidth { get; private set; }
        public TallyPin(int pinNo, int pinControl, int palseWidth)
        {
            PinNo = pinNo;
            PinControl = pinControl;
            PalseWidth = palseWidth;
        }
        public virtual TallyPin Clone()
        {
            return new TallyPin(PinNo, PinControl, PalseWidth);
        }
    }
}
