/// <summary>
/// A value parsed from the text of one XML config field; each subclass reads its own format.
/// </summary>
public class XmlNodeData
{
    /// <summary>
    /// The text last given to Init.
    /// </summary>
    public string ParsingContent { get; private set; }

    public virtual void Init(string parsingContent)
    {
        ParsingContent = parsingContent;
    }
}
