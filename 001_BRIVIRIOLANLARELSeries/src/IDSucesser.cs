namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// ID操作の拡張クラス
    /// </summary>
    internal static class IDSucesser
    {
        /// <summary>
        /// Changes the link identifier of same identifier.
        /// </summary>
        /// <param name="groups">The groups.</param>
        /// <param name="id">The identifier.</param>
        public static void ChangeLinkIDOfSameID(this MultiDisplayGroupCollection groups, MultiDisplayUnitID id)
        {
            // Every group is rebound to the given ID; groups that do not contain a matching target
            // are expected to be left as they are.
            foreach (var group in groups)
            {
                ChangeLinkIDOfSameID(group, id);
            }
        }

        private static void ChangeLinkIDOfSameID(MultiDisplayGroup group,MultiDisplayUnitID id)
        {
            group.Monitors.MatchTargetFromID(id);
        }
    }
}
