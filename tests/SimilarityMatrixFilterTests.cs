/*
 * Checks the similarity filter directly with its own workspace, needing no temporary folder.
 */
using System;
using System.Linq;
using SimilarityMatrixFilter;
using TraceLabSDK;
using TraceLabSDK.Types;
using Xunit;

namespace Tests
{
    public class SimilarityMatrixFilterTests
    {
        [Fact]
        public void ComputeKeepsTheLinksScoringAtLeastTheThreshold()
        {
            var input = new TLSimilarityMatrix();
            input.AddLink("R1", "C1", 0.2);
            input.AddLink("R1", "C2", 0.5);
            input.AddLink("R2", "C1", 0.9);
            var component = new SimilarityMatrixFilterComponent(new ComponentLogger()) { Workspace = new Workspace() };
            // The threshold is inclusive: the 0.5 link is kept and 0.2 is dropped.
            component.Configuration.Threshold = 0.5;
            component.Workspace.Store("SimilarityMatrix", input);

            component.Compute();

            var filtered = Assert.IsType<TLSimilarityMatrix>(component.Workspace.Load("FilteredMatrix"));
            Assert.Equal(new[] { "R1 C2 0.5", "R2 C1 0.9" }, filtered.AllLinks.Select(l => l.SourceArtifactId + " " + l.TargetArtifactId + " " + l.Score));
            // The input matrix must keep all three links, so the filter builds a new matrix.
            Assert.Equal(3, input.AllLinks.Count());
        }

        [Fact]
        public void ThresholdMustLieBetweenZeroAndOne()
        {
            // Both ends of the range, 0.0 and 1.0, are accepted, while values just outside throw.
            // A refused value leaves the last accepted one, 1.0.
            var configuration = new SimilarityMatrixFilterConfiguration();
            configuration.Threshold = 0.0;
            configuration.Threshold = 1.0;
            Assert.Throws<ArgumentException>(() => configuration.Threshold = 1.01);
            Assert.Throws<ArgumentException>(() => configuration.Threshold = -0.01);
            Assert.Equal(1.0, configuration.Threshold);
        }
    }
}
