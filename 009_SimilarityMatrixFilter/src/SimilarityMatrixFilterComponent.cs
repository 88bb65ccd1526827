/*
 * Reads the input similarity matrix from the workspace, keeps only links whose score meets or
 * exceeds the configured threshold, and stores them as a new matrix under the output name. The
 * constructor installs a default configuration object, and Compute reads its threshold through the
 * typed Configuration property.
 */
using System;
using System.Linq;
using System.ComponentModel;
using TraceLabSDK;
using TraceLabSDK.Types;

namespace SimilarityMatrixFilter
{
    [Component(
         Name = "Similarity Matrix Filter",
         Description = "Filters a similarity matrix given a relevance score threshold.",
         Author = "Example Author",
         Version = "1.0",
         ConfigurationType = typeof(SimilarityMatrixFilterConfiguration)
     )]
    [IOSpec(IOSpecType.Input, "SimilarityMatrix", typeof(TLSimilarityMatrix))]
    [IOSpec(IOSpecType.Output, "FilteredMatrix", typeof(TLSimilarityMatrix))]
    [Tag("Filters")]
    [Tag("Postprocessors")]
    public class SimilarityMatrixFilterComponent : BaseComponent
    {
        public SimilarityMatrixFilterComponent(ComponentLogger logger) : base(logger)
        {
            Configuration = new SimilarityMatrixFilterConfiguration();
        }

        //Used to access configuration values from the UI.
        public new SimilarityMatrixFilterConfiguration Configuration
        {
            get { return base.Configuration as SimilarityMatrixFilterConfiguration; }
            set { base.Configuration = value; }
        }

        //Called by TraceLab when the work executes
        public override void Compute()
        {
            var matrix = new TLSimilarityMatrix();
            (Workspace.Load("SimilarityMatrix") as TLSimilarityMatrix).AllLinks.Where(link => link.Score >= Configuration.Threshold).ToList().ForEach(link => matrix.AddLink(link.SourceArtifactId, link.TargetArtifactId, link.Score));
            Workspace.Store("FilteredMatrix", matrix);
        }
    }
}
