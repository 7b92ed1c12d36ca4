// Stand-in for the updater's version document (Updater.Url, read by UpdateService in 016), the upload
// target of pre-signed URLs (MidaTo presigned_url, broker log upload) and the postcode look-up that
// GeoLocationHelper (019) makes.
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public static class OtherRoutes
{
    public static void Map(WebApplication app, StubStore store)
    {
        // The VersionDoc of the data set, with its relative download paths made absolute on this host.
        app.MapGet("/updates/version.json", (HttpRequest request) =>
        {
            JsonObject doc;
            lock (store.Gate) doc = (store.Data["version"]?.DeepClone() as JsonObject) ?? new JsonObject();
            foreach (var key in new[] { "auto_updater_url", "full_url", "patch_url" })
                if (J.Str(doc, key) is { } path && path.StartsWith('/'))
                    doc[key] = $"{request.Scheme}://{request.Host}{path}";
            return J.Json(doc);
        });

        app.MapPut("/uploads/{**key}", async (string key, HttpRequest request) =>
        {
            using var buffer = new MemoryStream();
            await request.Body.CopyToAsync(buffer);
            lock (store.Gate) store.Uploads[key] = buffer.ToArray();
            return Results.Ok();
        });

        // postcodes.io shapes: {status, result:{postcode, latitude, longitude}}; an outcode matches
        // the first postcode of the data set that starts with it.
        app.MapGet("/postcodes/{postcode}", (string postcode) => Postcode(store, postcode, whole: true));
        app.MapGet("/outcodes/{outcode}", (string outcode) => Postcode(store, outcode, whole: false));
    }

    private static IResult Postcode(StubStore store, string code, bool whole)
    {
        static string Squash(string? s) => (s ?? "").Replace(" ", "").ToUpperInvariant();
        lock (store.Gate)
        {
            var hit = store.Items("postcodes").FirstOrDefault(p => whole
                ? Squash(J.Str(p, "postcode")) == Squash(code)
                : (J.Str(p, "postcode") ?? "").Split(' ')[0].Equals(code.Trim(), StringComparison.OrdinalIgnoreCase));
            if (hit == null) return J.Json(new JsonObject { ["status"] = 404, ["error"] = "Postcode not found" }, 404);
            return J.Json(new JsonObject
            {
                ["status"] = 200,
                ["result"] = new JsonObject
                {
                    ["postcode"] = whole ? J.Str(hit, "postcode") : code.Trim().ToUpperInvariant(),
                    ["latitude"] = J.Num(hit, "latitude"), ["longitude"] = J.Num(hit, "longitude")
                }
            });
        }
    }
}
