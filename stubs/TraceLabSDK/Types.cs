// Stand-in for the workflow host's SDK: the path settings and the data types the components pass on.
using System.Collections.Generic;

namespace TraceLabSDK.Component.Config
{
    public class FilePath
    {
        public FilePath(string path) { Absolute = System.IO.Path.GetFullPath(path); }

        public string Absolute { get; private set; }
    }

    public class DirectoryPath
    {
        public DirectoryPath(string path) { Absolute = System.IO.Path.GetFullPath(path); }

        public string Absolute { get; private set; }
    }
}

namespace TraceLabSDK.Types
{
    public class TLArtifact
    {
        public TLArtifact(string id, string text)
        {
            Id = id;
            Text = text;
        }

        public string Id { get; private set; }
        public string Text { get; private set; }
    }

    /// <summary>Artifacts by id, enumerated in the order they were added.</summary>
    public class TLArtifactsCollection : Dictionary<string, TLArtifact>
    {
        public void Add(TLArtifact artifact) { Add(artifact.Id, artifact); }
    }

    public class TLSimilarityLink
    {
        public string SourceArtifactId { get; set; }
        public string TargetArtifactId { get; set; }
        public double Score { get; set; }
    }

    public class TLSimilarityMatrix
    {
        private readonly List<TLSimilarityLink> links = new List<TLSimilarityLink>();

        public void AddLink(string source, string target, double score)
        {
            links.Add(new TLSimilarityLink { SourceArtifactId = source, TargetArtifactId = target, Score = score });
        }

        public IEnumerable<TLSimilarityLink> AllLinks { get { return links; } }
    }
}

namespace TraceLabSDK.Types.Generics.Collections
{
    public class StringList : List<string> { }
}
