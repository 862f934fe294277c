/*
 * Base for objects that run a set of analyzers and gather their findings in a thread-safe Errors
 * bag. Analize first asks the subclass to fill Analizers. For an S57Tree it runs them in parallel,
 * with progress reporting and an optional filter. Any other subclass runs them one after another.
 */
using S57Lib.Errors;
using S57Lib.Progress;
using System.Collections.Concurrent;

namespace S57Lib
{
    public abstract class IAnalized
    {
        [ErrorsValidation]
        public ConcurrentBag<Error> Errors { get; private set; } = new ConcurrentBag<Error>();

        protected List<IAnalizer> Analizers { get; private set; } = new List<IAnalizer>();

        protected abstract void CreateAnalizers();

        public void Analize()
        {
            this.CreateAnalizers();
            IAnalized analized = this;
            if (analized is S57Tree tree)
            {
                tree.StepProgress.Step = Step.Analizer;
                tree.StepProgress.MaxProgress = this.Analizers.Count;
                _ = Parallel.ForEach(this.Analizers, (a) =>
                {
                    // With a filter only analyzer types listed in DocumentAnalizers run, and
                    // Progress is not advanced. Without a filter every analyzer runs, and Progress
                    // is raised under a lock because the loop bodies run concurrently.
                    if (tree.CheckFilter != null)
                    {
                        if (tree.CheckFilter?.DocumentAnalizers.Contains(a.GetType()) == true)
                        {
                            Run(a);
                        }
                    }
                    else
                    {
                        Run(a);
                        lock (tree.StepProgress)
                        {
                            tree.StepProgress.Progress++;
                        }
                    }
                });
                return;
            }
            // This path calls Analize directly rather than through Run, so an exception here stops
            // the loop and reaches the caller.
            foreach (var an in this.Analizers)
            {
                an.Analize();
            }
            return;
        }

        /// <summary>
        /// An analyzer that fails on a bad cell loses only its own findings; the others still run.
        /// </summary>
        protected static void Run(IAnalizer analizer)
        {
            try
            {
                analizer.Analize();
            }
            catch (Exception)
            {
            }
        }
    }
}
