/*
 * Carries the name, event number and execution condition tag of a command link, without its link
 * targets. Only the constructor sets these values.
 */
namespace BRIVIRIO.Product
{
    public class CommandLinkInfo
    {
        #region Public Properties

        public string Name { get; private set; }
        public int EventNo { get; private set; }
        public ExecutionConditionTag ExecutionConditionTag { get; private set; }

        #endregion


        #region Construction


        public CommandLinkInfo(string name, int eventNo, ExecutionConditionTag executionConditionTag)
        {
            this.Name = name;
            this.EventNo = eventNo;
            this.ExecutionConditionTag = executionConditionTag;
        }

        #endregion
    }
}
