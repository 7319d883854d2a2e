/*
 * Base for the per-model write sides. It holds the unit whose stored settings are sent and the
 * client that sends them, and leaves both apply methods empty for subclasses to override.
 */
namespace BRIVIRIO.IO
{
    public class BRIVIRIOClientCommand
    {
        protected ProductModelUnit Unit { get; set; }

        protected BRIVIRIOClient Client { get; set; }

        public BRIVIRIOClientCommand(ProductModelUnit unit, BRIVIRIOClient client)
        {
            this.Unit = unit;
            this.Client = client;
        }

        public MessageResult ApplySettingToUnit(string idkcommand)
        {
            // Every setting sent through this method passes the same fixed arguments, 2 and 500,
            // to SendToUnitRetry.
            return this.Client.SendToUnitRetry(idkcommand, 2, 500);
        }

        public virtual void ApplyAllSettingToUnit()
        {

        }

        public virtual void ApplyCopyTargetSettingToUnit()
        {

        }
    }
}
