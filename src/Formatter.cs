using System.Text;
using System.Xml;

namespace XmlFormatter;

/// <summary>
/// Formats or minimizes XML with the framework's System.Xml.
/// </summary>
public class Formatter
{
    public string Format(string? xmlString, FormattingOptions? options)
    {
        /* requests without options get the defaults */
        options ??= new FormattingOptions();

        /* load the XML, dropping the whitespace between nodes */
        var document = new XmlDocument();
        document.LoadXml(xmlString!);

        /* write it one node to a line, keeping the XML declaration as given */
        var builder = new StringBuilder();
        var settings = new XmlWriterSettings
        {
            Indent = true,
            IndentChars = options.InsertSpaces ? new string(' ', options.TabSize) : "\t",
            ConformanceLevel = ConformanceLevel.Fragment,
        };
        using (var writer = XmlWriter.Create(builder, settings))
        {
            document.WriteContentTo(writer);
        }
        return builder.ToString();
    }

    public string Minimize(string xmlString)
    {
        /* load the XML, dropping the whitespace between nodes, and write it on one line */
        var document = new XmlDocument();
        document.LoadXml(xmlString);
        return document.OuterXml;
    }
}
