namespace BRIVIRIO.LANLARELSeries
{
    /// <summary>
    /// Start-up dialog shown when no video wall pattern is available: the user creates a new one or
    /// reads a pattern file. The dialog has no close box, so one of the two is always chosen.
    /// </summary>
    public class NotFoundVideoWallPatternForm : NotFoundSolutionForm
    {
        #region Constructor
        public NotFoundVideoWallPatternForm()
        {
            this.label1.Text = "No video wall pattern is set. Create a new pattern or read a pattern file.";
            this.Name = nameof(NotFoundVideoWallPatternForm);
        }
        #endregion

        #region Method
        public static new NotFoundVideoWallPatternDialogResult ShowDialog2()
        {
            using (var form = new NotFoundVideoWallPatternForm())
            {
                form.ShowDialog();
                return form.Result == NotFoundSolutionDialogResult.New ? NotFoundVideoWallPatternDialogResult.New : NotFoundVideoWallPatternDialogResult.ReadFile;
            }
        }
        #endregion
    }
}
