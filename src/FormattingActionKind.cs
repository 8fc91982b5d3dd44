using System.Text.Json.Serialization;

namespace XmlFormatter.CommandLine;

/// <summary>
/// The action a request asks for, named in the request as "format" or "minimize".
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum FormattingActionKind
{
    format,
    minimize,
}
