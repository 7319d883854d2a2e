/*
 * Base for the per-model read sides; it keeps only the client, and both load methods do nothing
 * unless a subclass overrides them.
 */
namespace BRIVIRIO.IO
{
    public class BRIVIRIOClientQuery
    {
        protected BRIVIRIOClient Client { get; set; }

        public BRIVIRIOClientQuery(BRIVIRIOClient client)
        {
            this.Client = client;
        }

        public virtual void LoadAllSettingToUnit()
        {

        }

        public virtual void LoadCopyTargetSettingToUnit()
        {

        }
    }
}
