// Stand-in for the Jester AI summariser called by JesterAIService (007): /api/summarise and /api/quickfill.
// No model: each answer is put together from the text it is sent (the transcript in the prompt, the
// patient JSON and the questions) and the SNOMED codes and determinant words of the data set.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace VelraTix.Stubs.Backend;

public static class AiRoutes
{
    public static void Map(WebApplication app, StubStore store)
    {
        app.MapPost("/api/summarise", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            var text = J.Str(body, "text") ?? "";
            if (text.Length == 0) return J.Error(422, "text is required");
            var transcript = Transcript(text);
            var codes = MatchedCodes(store, transcript);
            string summary = J.Str(body, "type") switch
            {
                "summary" => Consultation(transcript, codes).ToJsonString(J.Options),
                "wdoh" => new JsonObject { ["Reasons"] = Determinants(store, transcript) }.ToJsonString(J.Options),
                "referral" => $"Dear colleague,\n\nThank you for seeing this patient. From today's consultation:\n\n{transcript}\n\nKind regards",
                _ => new JsonObject
                {
                    ["identified_codes"] = new JsonArray(codes.Select(c => (JsonNode)new JsonObject
                    {
                        ["text"] = c.text, ["snomed_code"] = c.code, ["description"] = c.term, ["confidence"] = 0.9
                    }).ToArray())
                }.ToJsonString(J.Options)
            };
            return J.Json(new JsonObject { ["summary"] = summary, ["token_count"] = Words(text) });
        });

        // Answers each question sent in user_message from the patient JSON in system_message: a
        // question is answered with the patient field whose name matches its words (First name ->
        // FirstName / first_name), else left empty.
        app.MapPost("/api/quickfill", async (HttpRequest request) =>
        {
            var body = await J.ReadBody(request);
            JsonNode? questions;
            try { questions = JsonNode.Parse(J.Str(body, "user_message") ?? ""); }
            catch (System.Text.Json.JsonException) { return J.Error(422, "user_message must be a JSON list of questions"); }
            var patientMatch = Regex.Match(J.Str(body, "system_message") ?? "", "```json\\s*(\\{.*?\\})\\s*```", RegexOptions.Singleline);
            JsonNode? patient = null;
            if (patientMatch.Success)
                try { patient = JsonNode.Parse(patientMatch.Groups[1].Value); } catch (System.Text.Json.JsonException) { }

            var answers = (questions as JsonArray ?? new JsonArray()).OfType<JsonObject>().Select(q =>
            {
                var question = J.Str(q, "question", "label", "title", "text") ?? "";
                var key = Regex.Replace(question, "[^A-Za-z0-9]", "");
                var answer = key.Length == 0 ? null : J.Str(patient, key);
                return (JsonNode)new JsonObject
                {
                    ["id"] = J.Str(q, "id"), ["question"] = question, ["type"] = J.Str(q, "type", "question_type"), ["answer"] = answer ?? ""
                };
            }).ToArray();
            var summary = new JsonObject { ["questions"] = new JsonArray(answers) }.ToJsonString(J.Options);
            return J.Json(new JsonObject { ["summary"] = summary, ["token_count"] = Words(J.Str(body, "system_message") + " " + J.Str(body, "user_message")) });
        });
    }

    // The transcript is the text after "TRANSCRIPTION:" or the last ``` block of the prompt.
    private static string Transcript(string text)
    {
        var marker = Regex.Match(text, @"TRANSCRIPTION:\s*(.*?)\s*(You must respond|$)", RegexOptions.Singleline);
        if (marker.Success) return marker.Groups[1].Value.Trim();
        var blocks = Regex.Matches(text, "```[a-z]*\\s*\\n(.*?)\\n\\s*```", RegexOptions.Singleline);
        return blocks.Count > 0 ? blocks[^1].Groups[1].Value.Trim() : text.Trim();
    }

    private static List<(string code, string term, string text)> MatchedCodes(StubStore store, string transcript)
    {
        lock (store.Gate)
            return store.Items("snomed_codes")
                .Select(c => (code: J.Str(c, "code") ?? "", term: J.Str(c, "term") ?? ""))
                .Where(c => c.term.Length > 0 && transcript.Contains(c.term, StringComparison.OrdinalIgnoreCase))
                .Select(c => (c.code, c.term, Sentence(transcript, c.term))).ToList();
    }

    private static JsonObject Consultation(string transcript, List<(string code, string term, string text)> codes)
    {
        var sentences = Sentences(transcript);
        JsonArray Codes() => new(codes.Select(c => (JsonNode)new JsonObject { ["snomedCode"] = c.code, ["snomedTerm"] = c.term }).ToArray());
        return new JsonObject
        {
            ["Problem"] = new JsonObject { ["Summary"] = sentences.FirstOrDefault() ?? "", ["Codes"] = Codes() },
            ["History"] = new JsonObject { ["Summary"] = transcript, ["Codes"] = new JsonArray() },
            ["Plan"] = sentences.LastOrDefault(s => Regex.IsMatch(s, @"\b(plan|will|review|refer|start|advise)", RegexOptions.IgnoreCase)) ?? ""
        };
    }

    private static JsonArray Determinants(StubStore store, string transcript)
    {
        var reasons = new JsonArray();
        lock (store.Gate)
            foreach (var (category, words) in store.Data["determinants"] as JsonObject ?? new JsonObject())
            {
                var hit = (words as JsonArray ?? new JsonArray()).Select(w => w?.ToString() ?? "")
                    .FirstOrDefault(w => w.Length > 0 && transcript.Contains(w, StringComparison.OrdinalIgnoreCase));
                if (hit == null) continue;
                var reason = $"{category}: {Sentence(transcript, hit)}";
                reasons.Add(reason.Length > 60 ? reason[..60] : reason);
            }
        return reasons;
    }

    private static List<string> Sentences(string text) =>
        Regex.Split(text, @"(?<=[.!?])\s+").Select(s => s.Trim()).Where(s => s.Length > 0).ToList();

    private static string Sentence(string text, string word) =>
        Sentences(text).FirstOrDefault(s => s.Contains(word, StringComparison.OrdinalIgnoreCase)) ?? word;

    private static int Words(string text) => text.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries).Length;
}
