/*
 * Reads the plane A and plane B command links of a toggle from a product unit, using the paths in
 * a ToggleCommandLinkSetting.
 */
namespace BRIVIRIO.Product
{
    public class ToggleCommandLinkQuery
    {
        #region Private Properties

        private ToggleCommandLinkSetting Settings { get; set; }
        private ProductModelUnit Unit { get; set; }

        #endregion

        #region Constructioon

        public ToggleCommandLinkQuery(ProductModelUnit unit, ToggleCommandLinkSetting settings)
        {
            this.Unit = unit;
            this.Settings = settings;
        }

        #endregion

        #region Public Methods

        public CommandLink GetPlaneA()
        {
            // The stored value is cast directly. A null value returns null, and a value of another
            // type throws InvalidCastException.
            var value = (CommandLink)Unit.GetValue(Settings.PlaneAPath);
            return value;
        }

        public CommandLink GetPlaneB()
        {
            var value = (CommandLink)Unit.GetValue(Settings.PlaneBPath);
            return value;
        }

        #endregion
    }

}
