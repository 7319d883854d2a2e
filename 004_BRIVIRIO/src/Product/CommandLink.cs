/*
 * Holds a named command link: its event number, its execution condition tag and the group of
 * target commands it links to. Only the constructor sets these values.
 */
namespace BRIVIRIO.Product
{
    public class CommandLink
    {
        #region Public Properties

        public string Name { get; private set; }
        public int EventNo { get; private set; }
        public ExecutionConditionTag ExecutionConditionTag { get; private set; }
        public LinkTargetCommandGroup LinkTargets { get; private set; }

        #endregion

        #region Construction

        public CommandLink(string name, int eventNo, ExecutionConditionTag executionConditionTag, LinkTargetCommandGroup linkTargets)
        {
            this.Name = name;
            this.EventNo = eventNo;
            this.ExecutionConditionTag = executionConditionTag;
            this.LinkTargets = linkTargets;
        }

        #endregion
    }
}
