namespace Telbezo.Index.Web;

using System;
using System.Threading.Tasks;
using Google.Protobuf;
using Microsoft.AspNetCore.Mvc.Formatters;


/// <summary>
/// Writes results that are protobuf messages as application/x-protobuf, in the message's own encoding;
/// every other result is left to the JSON formatter.
/// </summary>
public class ProtobufOutputFormatter : OutputFormatter
{
    public ProtobufOutputFormatter()
    {
        SupportedMediaTypes.Add("application/x-protobuf");
    }

    protected override bool CanWriteType(Type type)
    {
        return typeof(IMessage).IsAssignableFrom(type);
    }

    public override async Task WriteResponseBodyAsync(OutputFormatterWriteContext context)
    {
        await context.HttpContext.Response.Body.WriteAsync(((IMessage)context.Object).ToByteArray());
    }
}
