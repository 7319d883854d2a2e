namespace BRIVIRIO.MultiView.Controls
{
    /// <summary>
    /// WindowPictureBoxClassのLabel配色分け用フラグ<para></para>
    /// </summary>
    public enum WindowPictureBoxMode
    {
        /// <summary>
        /// Resize is set after every handle drag.
        /// </summary>
        Wait = 0,
        Move = 1,
        Resize = 2,
        /// <summary>
        /// No press, drag or resize in progress.
        /// </summary>
        Normal = 3
    }
}
