// Stands in for the Altatec interop service's two SOAP endpoints (Execute and ExecuteFileRecord):
// unwraps the EWDS request, hands it to the practice store and wraps the EWDS reply.
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace Stubs.Altatec;

internal static class InteropService
{
    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

    public static void Map(WebApplication web, PracticeStore store)
    {
        web.MapPost("/Altatec.InteropService/Interop.asmx", ctx => HandleAsync(ctx, store, "Execute"));
        web.MapPost("/Altatec.InteropService/InteropFileRecordService.asmx", ctx => HandleAsync(ctx, store, "ExecuteFileRecord"));
    }

    private static async Task HandleAsync(HttpContext ctx, PracticeStore store, string operation)
    {
        XElement call;
        XElement ewds;
        try
        {
            var envelope = XDocument.Parse(await new StreamReader(ctx.Request.Body).ReadToEndAsync());
            call = envelope.Descendants().First(e => e.Name.LocalName == operation);
            ewds = XElement.Parse(call.Elements().First(e => e.Name.LocalName == "interopPayload").Value);
        }
        catch (Exception e) when (e is System.Xml.XmlException or InvalidOperationException)
        {
            ctx.Response.StatusCode = 500;
            await ctx.Response.WriteAsync(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message)))).ToString());
            return;
        }

        var header = ewds.Element("RequestHeader");
        var method = ewds.Element("RequestBody")?.Element("RequestMethod");
        var methodName = method?.Element("MethodDefinition")?.Element("Name")?.Value ?? string.Empty;
        var request = new InteropRequest(
            Cdb: header?.Element("CDB")?.Value ?? string.Empty,
            ExternalPartyKey: header?.Element("ExternalPartyKey")?.Value ?? string.Empty,
            MessageName: methodName,
            Content: method?.Element("Content")?.Elements().FirstOrDefault() ?? new XElement("PatientAPI"),
            Attachments: call.Elements().FirstOrDefault(e => e.Name.LocalName == "data")?.Elements()
                .Select(e => Convert.FromBase64String(e.Value)).ToArray() ?? []);

        // The HTTP headers repeat the EWDS header; a request whose two copies disagree is refused.
        InteropReply reply = ctx.Request.Headers["Cdb"] != request.Cdb
            || ctx.Request.Headers["ExternalPartyKey"] != request.ExternalPartyKey
            || ctx.Request.Headers["MessageName"] != request.MessageName
                ? InteropReply.Error("The Cdb, ExternalPartyKey and MessageName headers do not match the EWDS header")
                : store.Execute(request, fileRecordService: operation == "ExecuteFileRecord");

        var ewdsReply = new XElement("EWDS",
            new XElement("ResponseHeader", new XElement("CDB", request.Cdb), new XElement("Service", "altatec:interop:partnerapi")),
            new XElement("ResponseBody",
                new XElement("MethodDefinition", new XElement("Name", request.MessageName)),
                new XElement("Outcome", reply.Outcome),
                new XElement("Success", reply.IsSuccess ? "true" : "false"),
                new XElement("ExtendedDetail", reply.Detail ?? string.Empty),
                new XElement("Content", reply.Content)));

        XNamespace ns = call.Name.Namespace;
        ctx.Response.ContentType = "text/xml; charset=utf-8";
        await ctx.Response.WriteAsync(new XDocument(new XDeclaration("1.0", "utf-8", null),
            new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap.NamespaceName),
                new XElement(Soap + "Body",
                    new XElement(ns + (operation + "Response"),
                        new XElement(ns + (operation + "Result"), ewdsReply.ToString(SaveOptions.DisableFormatting)))))).ToString(SaveOptions.DisableFormatting));
    }
}

internal sealed record InteropRequest(string Cdb, string ExternalPartyKey, string MessageName, XElement Content, byte[][] Attachments)
{
    public string Field(string name) => Content.Elements().FirstOrDefault(e => e.Name.LocalName == name)?.Value ?? string.Empty;
}

/// <summary>Outcome 1 = success, 2 = access denied, 3 = error, 4 = logged on.</summary>
internal sealed record InteropReply(string Outcome, string Detail, XElement Content)
{
    public bool IsSuccess => Outcome is "1" or "4";

    public static InteropReply Ok(XElement content, string outcome = "1") => new(outcome, null, content);

    public static InteropReply Denied(string detail) => new("2", detail, null);

    public static InteropReply Error(string detail) => new("3", detail, null);
}
