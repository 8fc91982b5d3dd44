namespace XmlFormatter.CommandLine;

/// <summary>
/// One request read from standard input: the XML, the action to run on it and its formatting options.
/// </summary>
public struct JsonInputDto
{
    public string? XMLString { get; set; }

    public FormattingActionKind ActionKind { get; set; }

    public FormattingOptions? FormattingOptions { get; set; }
}
