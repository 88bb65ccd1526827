/*
 * A contract for turning raw text into artifacts, and the strategy selector the component switches
 * on.
 */
using System.Collections.Generic;
using TraceLabSDK.Types;

namespace ArtifactsParser
{
    public interface IParsingStrategy
    {
        TLArtifactsCollection GetArtifacts(string text);
    }

    public enum ParsingStrategyType
    {
        List,
        Sentences
    }
}
