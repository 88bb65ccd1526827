using System;
using System.Collections.Generic;
using System.Linq;
using TraceLabSDK.Types;

namespace ArtifactsParser.Sentences
{
    public class ParsingStrategy : IParsingStrategy
    {
        public ParsingStrategy()
        {
        }

        public TLArtifactsCollection GetArtifacts(string text)
        {
            var artifacts = new TLArtifactsCollection();
            // The terminators are dropped, and pieces that are empty once trimmed, such as those
            // between consecutive marks or after the last one, are skipped.
            string[] sentences = text.Split(new char[] { '.', '?', '!' }, StringSplitOptions.RemoveEmptyEntries);
            IEnumerable<string> pruned = sentences.Select(sentence => sentence.Trim()).Where(sentence => sentence.Length > 0);
            
            // Ids are zero-based positions. "Hi. Go!" gives "0" → "Hi" and "1" → "Go".
            pruned.Select((sentence, i) => new TLArtifact(i.ToString(), sentence))
                  .ToList()
                  .ForEach(artifact => artifacts.Add(artifact));

            return artifacts;
        }
    }
}
