/*
 * Tracks progress within a step; assigning a new Step resets progress to 0 of 1.
 */
namespace S57Lib.Progress
{
    public class StepProgress
    {
        private Step step;
        public Step Step { get => step; set { step = value; Progress = 0; MaxProgress = 1; } }
        public int Progress { get; set; }
        public int MaxProgress { get; set; }
    }
}
