/*
 * Dialog result choices New and ReadFile for the solution-not-found case.
 */
using System.Windows.Forms;

namespace BRIVIRIO.LANLARELSeries {
    public enum NotFoundSolutionDialogResult {
        New,
        ReadFile,
    }
}
