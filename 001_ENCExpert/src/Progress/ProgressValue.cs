using S57Lib.Progress;

namespace ENCExpert.Progress
{
    /// <summary>
    /// Progress bar value, 0 to 100, of the current step of a cell's processing.
    /// </summary>
    public static class ProgressValue
    {
        /// <summary>
        /// Reads each counter once, since the reading thread may change them meanwhile; a maximum
        /// of 0 or less gives 0.
        /// </summary>
        public static int Progress(StepProgress stepProgress)
        {
            long progress = stepProgress.Progress;
            long maxProgress = stepProgress.MaxProgress;
            if (maxProgress <= 0) return 0;
            return (int)System.Math.Clamp(progress * 100 / maxProgress, 0, 100);
        }
    }
}
