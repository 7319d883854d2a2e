namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Number of monitors selected on the wall, used to decide which menu entries are available.
    /// </summary>
    public enum DisplayMonitorViewStatus
    {
        /// <summary>
        /// モニターが１つも選択されていないステータスです。
        /// </summary>
        NotSelect,
        /// <summary>
        /// モニターが１つ選択されているステータスです。
        /// </summary>
        SingleSelect,
        /// <summary>
        /// モニターが複数選択されているステータスです。
        /// </summary>
        MultiSelect,
    }
}
