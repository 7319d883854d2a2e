/*
 * Describes a monitor by its size in millimetres, its resolution and a Bezel, and turns bezel
 * activity into its own events. Assigning Bezel subscribes to that bezel's IsUsedChanged, so
 * toggling IsUsed raises UseBezelChanged with the current bezel. The assignment also raises
 * BezelChanged with the new and previous bezel.
 */
using System;

namespace BRIVIRIO.LANLARELSeries
{
    public class DisplayMonitor
    {
        /// <summary>
        /// The order is store, subscribe, notify, so BezelChanged handlers already see the new
        /// bezel through the property.
        /// </summary>
        public Bezel Bezel { get => _Bezel; set { var oldBezel = _Bezel; _Bezel = value; SetHandlerToBezel(); RaiseBezelChanged(value, oldBezel); } }
        public object Tag { get; set; }

        public event EventHandler<Bezel> UseBezelChanged;

        public event EventHandler<ChangeBezelEventArgs> BezelChanged;

        private Bezel _Bezel { get; set; } = Bezel.Empty;
        /// <summary>
        /// Width would be mili.
        /// </summary>
        public int Width { get; set; } = 550;
        /// <summary>
        /// Height would be mili.
        /// </summary>
        public int Height { get; set; } = 550;
        /// <summary>
        /// 1ピクセルがどの程度ドットに入っているか。
        /// </summary>
        public ResolutionType Resolution { get; set; } = ResolutionType.HD1080p_60;

        public DisplayMonitor()
        {
        }
        private void SetHandlerToBezel()
        {
            this.Bezel.IsUsedChanged += RaiseUsedBezelChanged;
        }
        /// <summary>
        /// The isUsed argument is ignored; subscribers get the whole current Bezel and read IsUsed
        /// from it.
        /// </summary>
        private void RaiseUsedBezelChanged(object sender, bool isUsed)
        {
            if(this.UseBezelChanged != null)
            {
                this.UseBezelChanged(this, this.Bezel);
            }
        }

        private void RaiseBezelChanged(Bezel newBezel, Bezel oldBezel)
        {
            if(this.BezelChanged != null)
            {
                this.BezelChanged(this, new ChangeBezelEventArgs(newBezel, oldBezel));
            }
        }
    }
}
