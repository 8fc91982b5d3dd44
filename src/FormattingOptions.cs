namespace XmlFormatter;

/// <summary>
/// The editor's formatting options that Format indents with; four spaces unless a request says otherwise.
/// </summary>
public class FormattingOptions
{
    public int TabSize { get; set; } = 4;

    public bool InsertSpaces { get; set; } = true;
}
