/*
 * Checks the artifacts parser component: that it cuts a file into sentences numbered from 0, and
 * that its path settings are checked as they are set.
 */
using System;
using ArtifactsParser;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using Xunit;

namespace Tests
{
    public class ArtifactsParserTests : ComponentTest
    {
        [Fact]
        public void ComputeMakesOneArtifactPerSentence()
        {
            var component = new ArtifactsParserComponent(Log);
            component.Configuration.ArtifactsFile = new FilePath(Input("Staff may read. May they write?  No!\n"));
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/out");
            // Expected: end punctuation and surrounding spaces are dropped, and the ids run 0, 1,
            // 2 with files S0.txt to S2.txt.
            component.Configuration.ParsingStrategy = ParsingStrategyType.Sentences;

            AssertArtifacts(Run(component, "Artifacts"), "S", 0, "Staff may read", "May they write", "No");
        }

        [Fact]
        public void SettingsAreCheckedAndTheDefaultStrategyIsRefused()
        {
            var component = new ArtifactsParserComponent(Log);
            var file = new FilePath(Input("One."));
            component.Configuration.ArtifactsFile = file;
            // A refused path must throw at once and leave the earlier value in place, which the
            // assertion on Same confirms.
            Assert.Throws<ArgumentException>(() => component.Configuration.ArtifactsFile = new FilePath(Dir + "/missing.txt"));
            Assert.Throws<ArgumentException>(() => component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/missing"));
            Assert.Same(file, component.Configuration.ArtifactsFile);

            // The parsing strategy is never set, and Compute must fail with exactly this message.
            Assert.Equal("Invalid parsing policy given.", Assert.Throws<ComponentException>(() => Run(component, "Artifacts")).Message);
        }
    }
}
