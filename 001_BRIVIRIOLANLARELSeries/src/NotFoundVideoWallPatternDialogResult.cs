/*
 * Dialog result choices New and ReadFile for the pattern-not-found case.
 */
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries {
    public enum NotFoundVideoWallPatternDialogResult {
        New,
        ReadFile,
    }
}
