/*
 * Holds the number of one command that a command link targets, set once in the constructor.
 */
namespace BRIVIRIO.Product
{
    public class LinkTargetCommand
    {
        #region Public Properties

        public int CommmandNo { get; private set; }

        #endregion

        #region Construction

        public LinkTargetCommand(int commmandNo)
        {
            this.CommmandNo = commmandNo;
        }

        #endregion
    }
}
