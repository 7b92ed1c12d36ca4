// Stand-in for the MidaTo backend API (/api/v1/velratix/ and /api/v1/velratix-universal/search) and the
// services directory's categories (/directory/api/v1/categories at Directory.Url), as called by
// MidaToService (017/021), TokenService and FilebackQueueService (016).
using System.Globalization;
using System.Text.Json.Nodes;

namespace VelraTix.Stubs.Backend;

public static class MidaToRoutes
{
    public static void Map(WebApplication app, StubStore store)
    {
        var api = app.MapGroup("/api/v1/velratix");

        // Sign-in with a clinical-system token. TokenService sends {signInWithTokenRequest:{...}},
        // MidaToService {message:{uid, org_code, login_method, message, timestamp}}; both carry the
        // SHA-256 of secret + timestamp + clinical system + organisation id + user identifier.
        api.MapPost("/sign_in_with_token", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var r = J.Get(body, "signInWithTokenRequest");
            var m = J.Get(body, "message");
            var identifier = r != null ? J.Str(r, "identifier") : J.Str(m, "uid");
            var orgId = r != null ? J.Str(r, "joyOrganisationId") : J.Str(m, "org_code");
            var system = r != null ? J.Str(r, "clinicalSystem") : J.Str(m, "login_method");
            var hash = r != null ? J.Str(r, "hash") : J.Str(m, "message");
            var timestamp = J.Str(r ?? m, "timestamp");

            lock (store.Gate)
            {
                var org = store.Organisation(orgId);
                if (org == null) return J.Error(401, "invalid identifier");
                if (!J.Bool(org, "easy_login")) return J.Error(403, "easy login is disabled for this organisation");
                if (!J.Arr(org, "login_methods").Any(x => x?.ToString() == system)) return J.Error(403, "invalid login method");
                var person = FindPerson(store, orgId, identifier);
                if (person == null) return J.Error(401, "invalid identifier");
                if (!store.SignatureValid(hash, timestamp, system, orgId, identifier)) return J.Error(401, "invalid token");
                return J.Json(new JsonObject
                {
                    ["token"] = store.IssueToken(J.Int(person, "id")!.Value),
                    ["organization_details"] = OrgDetails(org)
                });
            }
        });

        // Password sign-in: 017 sends {login_credential:{organization_id, joy_platform_name, name, passphrase}},
        // 021 {person:{organization_id, clinical_system, clinical_system_uid, password}}.
        api.MapPost("/sign_in", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var c = J.Get(body, "login_credential") ?? J.Get(body, "person");
            lock (store.Gate)
            {
                var person = FindPerson(store, J.Str(c, "organization_id"), J.Str(c, "name", "clinical_system_uid"));
                if (person == null) return J.Error(401, "invalid identifier");
                if (J.Str(person, "password") != J.Str(c, "passphrase", "password")) return J.Error(401, "invalid password");
                var org = store.Organisation(J.Str(person, "organization_id"));
                return J.Json(new JsonObject
                {
                    ["token"] = store.IssueToken(J.Int(person, "id")!.Value),
                    ["organization_details"] = org == null ? null : OrgDetails(org)
                });
            }
        });

        api.MapPost("/register_organization", async (HttpRequest request) =>
        {
            var o = J.Get(await J.ReadBody(request), "organization");
            var title = J.Str(o, "title");
            var ods = J.Str(o, "ods_code");
            if (string.IsNullOrWhiteSpace(title) || string.IsNullOrWhiteSpace(ods)) return J.Error(422, "title and ods_code are required");
            lock (store.Gate)
            {
                if (store.Items("organisations").Any(x => string.Equals(J.Str(x, "ods_code"), ods, StringComparison.OrdinalIgnoreCase)))
                    return J.Error(422, "ods_code has already been taken");
                var id = $"ORG-{store.NextId()}";
                store.Array("organisations").Add(new JsonObject
                {
                    ["id"] = id, ["title"] = title, ["ods_code"] = ods.ToUpperInvariant(), ["easy_login"] = true,
                    ["login_methods"] = new JsonArray("SystmOne", "ALTATEC", "Vision"),
                    ["icb_name"] = "", ["pcn_name"] = "", ["place_name"] = "", ["listing_ids"] = new JsonArray(),
                    ["settings"] = new JsonObject { ["updated_at"] = J.Now(), ["feature_flags"] = new JsonObject() }
                });
                return J.Json(new JsonObject { ["id"] = id, ["title"] = title, ["ods_code"] = ods }, 201);
            }
        });

        api.MapGet("/norrifen", (string? ods_code) =>
        {
            lock (store.Gate)
            {
                var org = store.Items("organisations").FirstOrDefault(o => string.Equals(J.Str(o, "ods_code"), ods_code, StringComparison.OrdinalIgnoreCase));
                return org == null
                    ? J.Error(404, "organisation not found")
                    : J.Json(new JsonObject { ["id"] = J.Str(org, "id"), ["title"] = J.Str(org, "title") });
            }
        });

        // 021 FindPerson: answers the person's id, or an empty 404 when none is registered.
        api.MapPost("/find_person", async (HttpRequest request) =>
        {
            var p = J.Get(await J.ReadBody(request), "person");
            lock (store.Gate)
            {
                var person = FindPerson(store, J.Str(p, "organization_id"), J.Str(p, "clinical_system_uid"));
                return person == null ? Results.NotFound() : J.Json(new JsonObject { ["id"] = J.Int(person, "id")?.ToString() });
            }
        });

        api.MapGet("/person_details", (HttpRequest request) =>
        {
            var person = store.PersonFromBearer(request);
            if (person == null) return J.Error(401, "invalid token");
            lock (store.Gate)
                return J.Json(new JsonObject
                {
                    ["id"] = J.Int(person, "id"), ["given_name"] = J.Str(person, "given_name"), ["family_name"] = J.Str(person, "family_name"),
                    ["email"] = J.Str(person, "email"), ["generated_email"] = J.Bool(person, "generated_email"),
                    ["organization_id"] = J.Str(person, "organization_id")
                });
        });

        api.MapPost("/register_person", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var p = J.Get(body, "person");
            var password = J.Str(p, "password");
            if (string.IsNullOrEmpty(password) || password != J.Str(p, "password_confirmation"))
                return J.Error(422, "password confirmation doesn't match password");
            return Register(store, body, password);
        });

        // Registration with a clinical-system token: 017 signs it in login_credential{token, token_encrypted_at},
        // 021 in clinical_system_detail{token, timestamp}; both over system + organisation id + identifier.
        api.MapPost("/register_person_with_token", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var signed = J.Get(body, "login_credential") ?? J.Get(body, "clinical_system_detail");
            var orgId = J.Str(J.Get(body, "person"), "organization_id");
            var system = J.Str(body, "clinical_system_name", "clinical_system");
            var identifier = J.Str(body, "record_number", "clinical_system_uid");
            if (!store.SignatureValid(J.Str(signed, "token"), J.Str(signed, "token_encrypted_at", "timestamp"), system, orgId, identifier))
                return J.Error(401, "invalid token");
            return Register(store, body, null);
        });

        // A bearer token that is sent must be one this server issued (ApiService reads 401 as unauthenticated).
        api.MapGet("/organization_settings", (string? joy_organization_id, HttpRequest request) =>
        {
            if (request.Headers.Authorization.Count > 0 && store.PersonFromBearer(request) == null) return J.Error(401, "invalid token");
            lock (store.Gate)
            {
                var org = store.Organisation(joy_organization_id);
                return org == null ? J.Error(404, "organisation not found") : J.Json(J.Get(org, "settings")?.DeepClone() ?? new JsonObject());
            }
        });

        api.MapGet("/listings/{norriFen}", (string norriFen) =>
        {
            lock (store.Gate)
            {
                var org = store.Organisation(norriFen);
                if (org == null) return J.Error(404, "organisation not found");
                var ids = J.Arr(org, "listing_ids").Select(x => (int?)x?.GetValue<int>()).ToHashSet();
                return J.Json(new JsonArray(store.Items("listings").Where(l => ids.Contains(J.Int(l, "id"))).Select(l => (JsonNode)l.DeepClone()).ToArray()));
            }
        });

        // SNOMED codes for a listing, or every code when no listing is named.
        api.MapGet("/snomed_codes", (string? listing_id) =>
        {
            lock (store.Gate)
            {
                var codes = store.Items("snomed_codes")
                    .Where(c => string.IsNullOrEmpty(listing_id) || J.Arr(c, "listing_ids").Any(x => x?.ToString() == listing_id))
                    .Select(c => (JsonNode)new JsonObject
                    {
                        ["code"] = J.Str(c, "code"), ["term"] = J.Str(c, "term"), ["title"] = J.Str(c, "term"), ["description"] = J.Str(c, "term")
                    });
                return J.Json(new JsonArray(codes.ToArray()));
            }
        });

        // Unknown ids answer an empty 404, which the clients read as "no form" / "no details" and do not cache.
        api.MapGet("/referral_form", (int? id) =>
        {
            lock (store.Gate)
            {
                var form = store.Items("forms").FirstOrDefault(f => J.Int(f, "listing_id") == id);
                return form == null ? Results.NotFound() : J.Json(form.DeepClone());
            }
        });

        api.MapGet("/service_details", (int? id) =>
        {
            lock (store.Gate)
            {
                var details = store.Items("service_details").FirstOrDefault(f => J.Int(f, "listing_id") == id);
                if (details == null) return Results.NotFound();
                var copy = details.DeepClone().AsObject();
                copy["id"] = id;
                return J.Json(copy);
            }
        });

        api.MapPost("/refer", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var person = store.PersonFromBearer(request);
            lock (store.Gate)
            {
                var listing = store.Listing(J.Int(body, "listing_id") ?? 0);
                if (listing == null) return J.Error(422, "listing not found");
                var questionnaire = J.Get(body, "questionnaire") as JsonObject ?? new JsonObject();
                var answers = J.Get(body, "answers") as JsonObject ?? new JsonObject();
                var content = string.Join("\n", questionnaire.Concat(answers)
                    .Where(kv => kv.Key != "origin")
                    .Select(kv => $"{kv.Key}: {kv.Value?.ToJsonString(J.Options).Trim('"')}"));
                var record = NewRecord(store, "referral", J.Str(questionnaire, "nhs"), $"Referral to {J.Str(listing, "title")}",
                    content, SnomedCodes(J.Arr(body, "snomed_codes")), person, J.Get(J.Get(body, "ByUser"), "email"));
                record["listing_ids"] = new JsonArray(J.Int(listing, "id"));
                record["origin"] = J.Str(body, "origin");
                record["cohort"] = J.Str(body, "cohort");
                record["patient_name"] = $"{J.Str(questionnaire, "first_name")} {J.Str(questionnaire, "last_name")}".Trim();
                return J.Json(record.DeepClone(), 201);
            }
        });

        api.MapPost("/signpost", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var r = J.Get(body, "Record");
            var person = store.PersonFromBearer(request);
            lock (store.Gate)
            {
                var listings = J.Arr(r, "listing_ids").Select(x => store.Listing(int.TryParse(x?.ToString(), out var id) ? id : 0)).ToList();
                if (listings.Count == 0 || listings.Any(l => l == null)) return J.Error(422, "listing not found");
                var whatsApp = J.Str(r, "whatsapp_number");
                var record = NewRecord(store, "signpost", J.Str(r, "nhs_number"), $"Signposted to {listings.Count} service(s)",
                    J.Str(r, "message") ?? "", SnomedCodes(J.Arr(r, "snomed_codes")), person, J.Get(J.Get(body, "ByUser"), "email"));
                record["listing_ids"] = new JsonArray(listings.Select(l => (JsonNode?)J.Int(l, "id")).ToArray());
                record["patient_name"] = $"{J.Str(r, "first_name")} {J.Str(r, "last_name")}".Trim();
                record["origin"] = J.Str(r, "origin");
                record["cohort"] = J.Str(r, "cohort");
                record["whatsapp_number"] = whatsApp;
                record["delivery_method"] = !string.IsNullOrEmpty(whatsApp) ? "whatsapp" : !string.IsNullOrEmpty(J.Str(r, "client_email")) ? "email" : "sms";
                record["delivery_status"] = "Pending";
                return J.Json(record.DeepClone(), 201);
            }
        });

        // The WhatsApp signposts sent for this NHS number, with their services.
        api.MapGet("/signpost_status", (string? nhs_number) =>
        {
            lock (store.Gate)
            {
                var records = store.ClientRecords.Values
                    .Where(c => J.Str(c, "type_of") == "signpost" && J.Str(c, "nhs_number") == nhs_number && J.Str(c, "delivery_method") == "whatsapp")
                    .Select(c => (JsonNode)new JsonObject
                    {
                        ["id"] = J.Int(c, "id"), ["external_request_id"] = J.Int(c, "id"), ["delivery_error_message"] = null,
                        ["delivery_method"] = J.Str(c, "delivery_method"), ["delivery_status"] = J.Str(c, "delivery_status"),
                        ["whatsapp_number"] = J.Str(c, "whatsapp_number"),
                        ["services"] = new JsonArray(J.Arr(c, "listing_ids").Select(id => store.Listing(id!.GetValue<int>()))
                            .Select(l => (JsonNode)new JsonObject { ["id"] = J.Int(l, "id"), ["title"] = J.Str(l, "title"), ["organization_name"] = J.Str(l, "organization_name") }).ToArray()),
                        ["created_at"] = J.Str(c, "created_at"), ["updated_at"] = J.Str(c, "updated_at")
                    }).ToArray();
                return J.Json(new JsonObject { ["total_records"] = records.Length, ["nhs_number"] = nhs_number, ["records"] = new JsonArray(records) });
            }
        });

        // The referrals and signposts this server was sent for the NHS number, newest first.
        api.MapGet("/activities", (string? nhs_number) =>
        {
            lock (store.Gate)
            {
                var activities = store.ClientRecords.Values.Where(c => J.Str(c, "nhs_number") == nhs_number).Reverse().Select(c =>
                {
                    var first = store.Listing(J.Arr(c, "listing_ids").Select(x => x?.GetValue<int>() ?? 0).FirstOrDefault());
                    store.Acknowledgements.TryGetValue(J.Int(c, "id")!.Value, out var ack);
                    return (JsonNode)new JsonObject
                    {
                        ["id"] = J.Int(c, "id"), ["client_record_id"] = J.Int(c, "id"),
                        ["type"] = J.Str(c, "type_of") == "referral" ? "Referral" : "Signpost",
                        ["service_title"] = J.Str(first, "title"), ["organization_name"] = J.Str(first, "organization_name"),
                        ["date"] = J.Str(c, "created_at"), ["last_updated"] = J.Str(ack, "acknowledged_at") ?? J.Str(c, "updated_at"), ["status"] = J.Str(ack, "status") ?? J.Str(c, "delivery_status") ?? "Sent",
                        ["source"] = J.Str(c, "delivery_method") == "whatsapp" ? "whatsapp" : "velratix",
                        ["listing_id"] = J.Int(first, "id"), ["nhs_number"] = nhs_number, ["title"] = J.Str(c, "title")
                    };
                }).ToArray();
                return J.Json(new JsonArray(activities));
            }
        });

        api.MapPost("/insights", async (HttpRequest request) => J.Json(Insights(await J.ReadBody(request))));

        // A pre-signed upload URL on this server, for a request signed with the machine's anonymous token.
        api.MapPost("/presigned_url", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            var machineId = J.Str(b, "machineId");
            if (!store.SignatureValid(J.Str(b, "token"), J.Str(b, "timeStamp"), J.Str(b, "clinicalSystem"), machineId))
                return J.Error(401, "invalid token");
            var key = $"logs/{Uri.EscapeDataString(machineId ?? "")}/{Uri.EscapeDataString(J.Str(b, "filename") ?? "upload")}";
            return Results.Text($"{request.Scheme}://{request.Host}/uploads/{key}");
        });

        // First verification of a client record's file-back is allowed; a repeat is blocked.
        api.MapPost("/log_fileback", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            if (!store.SignatureValid(J.Str(b, "jct"), J.Str(b, "time"), J.Str(b, "system"), J.Str(b, "machine_id")))
                return J.Error(401, "invalid token");
            var id = J.Str(b, "client_record_id") ?? "";
            lock (store.Gate)
            {
                store.FilebackLog.Add(b!.AsObject());
                var status = J.Str(b, "status");
                if (string.IsNullOrEmpty(status)) status = store.FilebackLogged.Add(id) ? "allowed" : "blocked";
                return J.Json(new JsonObject { ["status"] = status, ["client_record_id"] = id });
            }
        });

        api.MapPost("/amplitude_track", async (HttpRequest request) => Track(store, await J.ReadBody(request), false));
        api.MapPost("/amplitude_track_anonymous", async (HttpRequest request) => Track(store, await J.ReadBody(request), true));

        HealthChecks(api, store);

        api.MapPost("/pebble/referrals", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            var patient = J.Get(b, "patient");
            if (string.IsNullOrEmpty(J.Str(patient, "nhs_number"))) return J.Error(422, "patient nhs_number is required");
            var sessionId = Guid.NewGuid().ToString();
            lock (store.Gate) store.JoyChatReferrals.Add(new JsonObject { ["id"] = store.NextId(), ["session_id"] = sessionId, ["created_at"] = J.Now(), ["referral"] = b!.DeepClone() });
            return J.Json(new JsonObject { ["session_id"] = sessionId }, 201);
        });

        FilebackQueue(api, store);

        // Marketplace search over the listings: keyword, categories, distance from the sent lat,long.
        app.MapPost("/api/v1/velratix-universal/search", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            var keyword = J.Str(b, "search_keyword")?.Trim() ?? "";
            var f = J.Get(b, "filters");
            var categoryIds = J.Arr(f, "category_ids").Select(x => x?.ToString()).ToHashSet();
            var miles = J.Num(f, "within_miles");
            var here = (J.Str(J.Get(b, "location"), "latitude") ?? "").Split(',');
            double? lat = here.Length == 2 && double.TryParse(here[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var la) ? la : null;
            double? lon = here.Length == 2 && double.TryParse(here[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lo) ? lo : null;
            var page = Math.Max(1, J.Int(b, "page_number") ?? 1);
            lock (store.Gate)
            {
                var hits = store.Items("listings").Select(l => (listing: l, miles: lat == null || lon == null
                        ? (double?)null : Miles(lat.Value, lon.Value, J.Num(l, "latitude") ?? 0, J.Num(l, "longitude") ?? 0)))
                    .Where(h => keyword.Length == 0 || $"{J.Str(h.listing, "title")} {J.Str(h.listing, "organization_name")} {string.Join(' ', J.Arr(h.listing, "categories"))}"
                        .Contains(keyword, StringComparison.OrdinalIgnoreCase))
                    .Where(h => categoryIds.Count == 0 || J.Arr(h.listing, "category_ids").Any(c => categoryIds.Contains(c?.ToString())))
                    .Where(h => miles is not > 0 || h.miles == null || h.miles <= miles)
                    .OrderBy(h => h.miles ?? 0).ToList();
                const int perPage = 10;
                var listings = hits.Skip((page - 1) * perPage).Take(perPage).Select(h =>
                {
                    var copy = h.listing.DeepClone().AsObject();
                    copy["distance_miles"] = h.miles == null ? null : Math.Round(h.miles.Value, 1);
                    return (JsonNode)copy;
                }).ToArray();
                return J.Json(new JsonObject
                {
                    ["data"] = new JsonObject
                    {
                        ["id"] = "search", ["type"] = "listing_search",
                        ["attributes"] = new JsonObject { ["listings"] = new JsonArray(listings), ["results_count"] = hits.Count }
                    }
                });
            }
        });

        // The directory's categories: each id the listings carry once, with the name beside it in
        // "categories" (names and ids pair by position; a name without an id is not a category here).
        app.MapGet("/directory/api/v1/categories", () =>
        {
            lock (store.Gate)
            {
                var categories = store.Items("listings")
                    .SelectMany(l => J.Arr(l, "category_ids").Zip(J.Arr(l, "categories"), (id, title) => (id: id!.GetValue<int>(), title: title?.ToString())))
                    .DistinctBy(c => c.id).OrderBy(c => c.id)
                    .Select(c => (JsonNode)new JsonObject { ["id"] = c.id, ["title"] = c.title }).ToArray();
                return J.Json(new JsonObject
                {
                    ["data"] = new JsonObject
                    {
                        ["id"] = "categories", ["type"] = "listing_categories",
                        ["attributes"] = new JsonObject { ["categories"] = new JsonArray(categories) }
                    }
                });
            }
        });
    }

    private static void HealthChecks(RouteGroupBuilder api, StubStore store)
    {
        static JsonObject Doc(JsonObject hc) => new()
        {
            ["id"] = J.Str(hc, "id"), ["type"] = "health_check_assessment", ["attributes"] = hc.DeepClone()
        };

        api.MapGet("/health-check-assessment/{nhs}", (string nhs) =>
        {
            lock (store.Gate)
            {
                var latest = store.HealthChecks.LastOrDefault(h => J.Str(h, "nhs_number") == nhs);
                return latest == null ? J.Error(404, "health check not found") : J.Json(new JsonObject { ["data"] = Doc(latest) });
            }
        });

        api.MapGet("/health-check-assessments/{nhs}", (string nhs) =>
        {
            lock (store.Gate)
                return J.Json(new JsonObject
                {
                    ["data"] = new JsonArray(store.HealthChecks.Where(h => J.Str(h, "nhs_number") == nhs).Select(h => (JsonNode)Doc(h)).ToArray())
                });
        });

        api.MapPost("/health-check-assessments", async (HttpRequest request) =>
        {
            if (await J.ReadBody(request) is not JsonObject hc || string.IsNullOrEmpty(J.Str(hc, "nhs_number")))
                return J.Error(422, "nhs_number is required");
            lock (store.Gate)
            {
                hc["id"] = store.NextId().ToString();
                store.HealthChecks.Add(hc);
                return J.Json(new JsonObject { ["data"] = Doc(hc) }, 201);
            }
        });

        // Updates the assessment with the id in the body, else the patient's latest.
        api.MapPatch("/health-check-assessments/{nhs}", async (string nhs, HttpRequest request) =>
        {
            if (await J.ReadBody(request) is not JsonObject update) return J.Error(422, "body is required");
            lock (store.Gate)
            {
                var id = J.Str(update, "id");
                var index = store.HealthChecks.FindLastIndex(h => J.Str(h, "nhs_number") == nhs && (string.IsNullOrEmpty(id) || J.Str(h, "id") == id));
                if (index < 0) return J.Error(404, "health check not found");
                update["id"] = J.Str(store.HealthChecks[index], "id");
                update["nhs_number"] = nhs;
                store.HealthChecks[index] = update;
                return J.Json(new JsonObject { ["data"] = Doc(update) });
            }
        });

        api.MapDelete("/health-check-assessments/{nhs}", (string nhs, string? id) =>
        {
            lock (store.Gate)
            {
                var removed = store.HealthChecks.RemoveAll(h => J.Str(h, "nhs_number") == nhs && (string.IsNullOrEmpty(id) || J.Str(h, "id") == id));
                return removed == 0 ? J.Error(404, "health check not found") : Results.NoContent();
            }
        });
    }

    // The file-back queue: the referrals and signposts not yet acknowledged as filed, for the caller's
    // organisation when the bearer token names a person. An acknowledgement with status "failed" keeps
    // the record queued; any other status takes it off the queue.
    private static void FilebackQueue(RouteGroupBuilder api, StubStore store)
    {
        api.MapGet("/fileback_queue", (HttpRequest request, int? page, int? per_page) =>
        {
            var person = store.PersonFromBearer(request);
            var size = Math.Clamp(per_page ?? 50, 1, 500);
            var number = Math.Max(1, page ?? 1);
            lock (store.Gate)
            {
                var pending = store.ClientRecords.Values
                    .Where(c => person == null || J.Str(c, "organization_id") == J.Str(person, "organization_id"))
                    .Where(c => !store.Acknowledgements.TryGetValue(J.Int(c, "id")!.Value, out var ack) || J.Str(ack, "status") == "failed")
                    .Reverse().ToList();
                var items = pending.Skip((number - 1) * size).Take(size).Select(c =>
                {
                    store.Acknowledgements.TryGetValue(J.Int(c, "id")!.Value, out var ack);
                    return (JsonNode)new JsonObject
                    {
                        ["id"] = J.Int(c, "id"), ["client_record_id"] = J.Int(c, "id"), ["title"] = J.Str(c, "title"),
                        ["type_of"] = J.Str(c, "type_of"), ["nhs_number"] = J.Str(c, "nhs_number"), ["patient_name"] = J.Str(c, "patient_name"),
                        ["created_at"] = J.Str(c, "created_at"), ["status"] = J.Str(ack, "status") ?? "pending", ["comment"] = J.Str(ack, "comment")
                    };
                }).ToArray();
                return J.Json(new JsonObject
                {
                    ["fileback_queue"] = new JsonArray(items), ["page"] = number, ["per_page"] = size,
                    ["total_pages"] = (pending.Count + size - 1) / size, ["total_count"] = pending.Count
                });
            }
        });

        api.MapGet("/fileback_record/{id:int}", (int id) =>
        {
            lock (store.Gate)
                return store.ClientRecords.TryGetValue(id, out var record) ? J.Json(record.DeepClone()) : J.Error(404, "client record not found");
        });

        api.MapPost("/fileback_acknowledge", async (HttpRequest request) =>
        {
            var b = await J.ReadBody(request);
            var id = J.Int(b, "client_record_id") ?? 0;
            var status = J.Str(b, "status");
            if (string.IsNullOrEmpty(status)) return J.Error(422, "status is required");
            lock (store.Gate)
            {
                if (!store.ClientRecords.ContainsKey(id)) return J.Error(404, "client record not found");
                store.Acknowledgements[id] = new JsonObject
                {
                    ["status"] = status, ["comment"] = J.Str(b, "comment"), ["person_id"] = J.Int(b, "person_id"), ["acknowledged_at"] = J.Now()
                };
                return J.Json(new JsonObject { ["client_record_id"] = id, ["status"] = status });
            }
        });
    }

    private static JsonObject? FindPerson(StubStore store, string? orgId, string? identifier) =>
        store.Items("people").FirstOrDefault(p => J.Str(p, "organization_id") == orgId && J.Str(p, "identifier") == identifier);

    private static JsonObject OrgDetails(JsonObject org) => new()
    {
        ["ods_code"] = J.Str(org, "ods_code"), ["icb_name"] = J.Str(org, "icb_name"),
        ["pcn_name"] = J.Str(org, "pcn_name"), ["place_name"] = J.Str(org, "place_name")
    };

    private static IResult Register(StubStore store, JsonNode? body, string? password)
    {
        var p = J.Get(body, "person");
        var orgId = J.Str(p, "organization_id");
        var identifier = J.Str(body, "record_number", "clinical_system_uid");
        lock (store.Gate)
        {
            if (store.Organisation(orgId) == null) return J.Error(422, "organisation not found");
            if (string.IsNullOrEmpty(identifier)) return J.Error(422, "clinical system identifier is required");
            if (FindPerson(store, orgId, identifier) != null) return J.Error(422, "person already registered");
            var id = store.NextId();
            var email = J.Str(p, "email");
            store.Array("people").Add(new JsonObject
            {
                ["id"] = id, ["organization_id"] = orgId, ["clinical_system"] = J.Str(body, "clinical_system_name", "clinical_system"),
                ["identifier"] = identifier, ["given_name"] = J.Str(p, "given_name"), ["family_name"] = J.Str(p, "family_name"),
                ["email"] = string.IsNullOrEmpty(email) ? $"user{id}@{orgId!.ToLowerInvariant()}.invalid" : email,
                ["generated_email"] = string.IsNullOrEmpty(email), ["password"] = password
            });
            return J.Json(new JsonObject { ["token"] = store.IssueToken(id) }, 201);
        }
    }

    private static JsonObject NewRecord(StubStore store, string type, string? nhs, string title, string content,
        JsonArray snomedCodes, JsonObject? person, JsonNode? byUserEmail)
    {
        var id = store.NextId();
        var now = J.Now();
        var record = new JsonObject
        {
            ["id"] = id, ["client_id"] = ClientId(store, nhs), ["person_id"] = J.Int(person, "id"), ["content"] = content,
            ["title"] = title, ["date_of"] = DateTime.UtcNow.ToString("yyyy-MM-dd"), ["type_of"] = type, ["snomed_codes"] = snomedCodes,
            ["created_at"] = now, ["updated_at"] = now, ["nhs_number"] = nhs,
            ["organization_id"] = J.Str(person, "organization_id"), ["by_user_email"] = byUserEmail?.ToString()
        };
        store.ClientRecords[id] = record;
        return record;
    }

    // One client id per NHS number, the first record's id.
    private static int ClientId(StubStore store, string? nhs) =>
        store.ClientRecords.Values.Where(c => J.Str(c, "nhs_number") == nhs).Select(c => J.Int(c, "client_id")).FirstOrDefault() ?? store.NextId();

    private static JsonArray SnomedCodes(IEnumerable<JsonNode?> codes) =>
        new(codes.Select(c => c is JsonObject o ? J.Str(o, "code", "snomed_code", "conceptId") : c?.ToString())
            .Where(c => !string.IsNullOrEmpty(c)).Select(c => (JsonNode?)c).ToArray());

    private static IResult Track(StubStore store, JsonNode? body, bool anonymous)
    {
        if (body is not JsonObject item || string.IsNullOrEmpty(J.Str(item, "event_type"))) return J.Error(422, "event_type is required");
        if (anonymous && !store.SignatureValid(J.Str(item, "jct"), J.Str(item, "time"), J.Str(item, "clinical_system"), J.Str(item, "device_id")))
            return J.Error(401, "invalid token");
        lock (store.Gate)
        {
            item["anonymous"] = anonymous;
            store.AmplitudeEvents.Add(item);
            return J.Json(new JsonObject { ["status"] = "ok", ["events_received"] = store.AmplitudeEvents.Count });
        }
    }

    // Per SNOMED term in the posted events: how many fell in the last 12 months and the 12 before.
    // trigger_proactive_alert follows the rising-risk rule of the analytics ingest (AnalyticsRoutes.MeetsRule).
    private static JsonObject Insights(JsonNode? body)
    {
        var now = DateTime.UtcNow;
        var events = J.Arr(body, "events", "clinical_events").OfType<JsonObject>().Select(e => (
            code: J.Str(e, "code", "snomed_code"), term: J.Str(e, "term", "title", "description") ?? "",
            date: DateTime.TryParse(J.Str(e, "assigned_date", "date", "date_of"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var d) ? d : (DateTime?)null)).ToList();
        var insights = events.GroupBy(e => e.term).Where(g => g.Key.Length > 0).Select(g =>
        {
            var thisYear = g.Count(e => e.date > now.AddMonths(-12));
            var lastYear = g.Count(e => e.date <= now.AddMonths(-12) && e.date > now.AddMonths(-24));
            return (JsonNode)new JsonObject
            {
                ["title"] = g.Key,
                ["content"] = new JsonObject
                {
                    ["text"] = $"{g.Key}: {thisYear} in the last 12 months, {lastYear} in the 12 months before",
                    ["percentage"] = lastYear == 0 ? null : Math.Round(100.0 * (thisYear - lastYear) / lastYear, 1),
                    ["unique_events_this_12_months"] = thisYear, ["unique_events_previous_12_months"] = lastYear,
                    ["snomed_codes"] = new JsonArray(g.Select(e => e.code).Distinct()
                        .Select(c => (JsonNode)new JsonObject { ["code"] = c, ["term"] = g.Key }).ToArray())
                }
            };
        }).ToArray();
        return new JsonObject
        {
            ["first_name"] = J.Str(body, "first_name"), ["last_name"] = J.Str(body, "last_name"), ["nhs_number"] = J.Str(body, "nhs_number"),
            ["trigger_proactive_alert"] = J.Bool(body, "rising_risk") && AnalyticsRoutes.MeetsRule(events.Select(e => e.date)),
            ["insights"] = new JsonArray(insights)
        };
    }

    private static double Miles(double lat1, double lon1, double lat2, double lon2)
    {
        static double Rad(double d) => d * Math.PI / 180;
        var a = Math.Pow(Math.Sin(Rad(lat2 - lat1) / 2), 2) + Math.Cos(Rad(lat1)) * Math.Cos(Rad(lat2)) * Math.Pow(Math.Sin(Rad(lon2 - lon1) / 2), 2);
        return 3958.8 * 2 * Math.Asin(Math.Sqrt(a));
    }
}
