using System.Text.Json;

namespace XmlFormatter.CommandLine;

/// <summary>
/// Console entry point: reads one JSON request from standard input, runs the chosen action on its
/// XML, and writes the result to standard output with no trailing newline.
/// </summary>
public class ConsoleProgram
{
    public static async Task Main(string[] args)
    {
        /* string to hold input sent to command prompt */
        var inputText = string.Empty;

        /* options for deserializing incoming JSON */
        var options = new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        };

        /* get input stream for text in JSON format */
        using (var reader = new StreamReader(Console.OpenStandardInput(), Console.InputEncoding))
        {
            /* read incoming string and assign to string to be parsed */
            inputText = await reader.ReadToEndAsync().ConfigureAwait(false);
        }

        /* check for nulls and throw exception */
        if (string.IsNullOrEmpty(inputText))
        {
            throw new Exception("Unable to read text");
        }

        try
        {
            /* deserialize incoming JSON to an object */
            var jsonObject = JsonSerializer.Deserialize<JsonInputDto?>(inputText, options);

            /* check for nulls and throw exception */
            if (!jsonObject.HasValue || string.IsNullOrWhiteSpace(jsonObject.Value.XMLString))
            {
                // Raised both when the JSON is the literal null and when the XML string is null,
                // empty or whitespace only.
                throw new Exception("Unable to parse file");
            }

            /* pass input to XmlFormatter project */
            var xmlFormatter = new Formatter();

            // Any action value other than format or minimize falls to the default branch and
            // throws.
            switch (jsonObject.Value.ActionKind)
            {
                case FormattingActionKind.format:
                    Console.Write(xmlFormatter.Format(jsonObject.Value.XMLString, jsonObject.Value.FormattingOptions));
                    break;
                case FormattingActionKind.minimize:
                    Console.Write(xmlFormatter.Minimize(jsonObject.Value.XMLString!));
                    break;
                default:
                    throw new Exception("Unsupported action");
            }
        }
        catch (System.Xml.XmlException xmlEx)
        {
            // Rethrown as a plain Exception carrying only the XML parser's message, so callers see
            // one exception type.
            throw new Exception(xmlEx.Message ?? "");
        }
        catch (Exception)
        {
            throw;
        }
    }
}
