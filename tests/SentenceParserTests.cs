/*
 * Checks the sentence parser's artifacts and its refusal of missing paths.
 */
using SentenceParser;
using TraceLabSDK;
using TraceLabSDK.Component.Config;
using Xunit;

namespace Tests
{
    public class SentenceParserTests : ComponentTest
    {
        [Fact]
        public void ComputeMakesOneArtifactPerSentence()
        {
            var component = new SentenceParserComponent(Log);
            component.Configuration.Artifacts = new FilePath(Input("Staff may read records. Logs are kept!\nAlways.  \n"));
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/out");

            // Expected: sentence punctuation is kept, "!" followed by a newline does not end a
            // sentence here, trailing spaces are dropped, and ids start at 1.
            AssertArtifacts(Run(component, "outputName"), "S", 1, "Staff may read records.", "Logs are kept!\nAlways.");
        }

        [Fact]
        public void ComputeRefusesAMissingFileOrDirectory()
        {
            // The same component is reused, so the second failure also shows that a new run's
            // checks come before anything is stored.
            var component = new SentenceParserComponent(Log);
            component.Configuration.Artifacts = new FilePath(Dir + "/missing.txt");
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/out");
            Assert.Equal("File path does not exist.", Assert.Throws<ComponentException>(() => Run(component, "outputName")).Message);

            component.Configuration.Artifacts = new FilePath(Input("One."));
            component.Configuration.OutputDirectory = new DirectoryPath(Dir + "/missing");
            Assert.Equal("Directory path does not exist.", Assert.Throws<ComponentException>(() => Run(component, "outputName")).Message);
            // After a refused run nothing may be left under the output name.
            Assert.Null(component.Workspace.Load("outputName"));
        }
    }
}
