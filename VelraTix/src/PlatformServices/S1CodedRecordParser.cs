/*
 * Turns an XML coded patient record into four lists: clinical codes, current medications, active
 * problems and measured results. Parse walks each Event under the first Clinical element and
 * copies that event's date, author (via FormatAuthor), place and user onto every ClinicalCode
 * inside it. Each code is kept in the clinical events list, and is also routed either to problems
 * (when it carries a ProblemUID) or to examination results (when it has both a value and units).
 * Repeated codes are resolved with IsNewerOrUndefinedAssignedDate, comparing the date-only strings
 * made by TryExtractAssignedDate, and every list but medications is returned newest first.
 */
using System.Text.RegularExpressions;
using System.Xml;
using VelraTix.Core.Models;

namespace VelraTix.PlatformServices;

/// <summary>
/// Platform-neutral parsing of the S1 GetPatientCoded response.
/// </summary>
internal static class S1CodedRecordParser
{
    internal sealed class Result
    {
        public List<SnomedCode> ClinicalEvents { get; set; } = new();
        public List<string>     Medications     { get; set; } = new();
        public List<SnomedCode> Problems        { get; set; } = new();
        public List<SnomedCode> ExaminationResults { get; set; } = new();
    }

    /// <summary>
    /// Returns null when the response is empty or has no Clinical section.
    /// </summary>
    public static Result? Parse(string? codedResponse)
    {
        if (string.IsNullOrEmpty(codedResponse)) return null;

        XmlDocument doc = new();
        // LoadXml throws on malformed XML, and nothing here catches it, so a bad response reaches
        // the caller as an exception rather than a null result.
        doc.LoadXml(codedResponse);

        XmlNodeList clinicalSection = doc.GetElementsByTagName("Clinical");
        if (clinicalSection.Count == 0) return null;

        List<SnomedCode> clinicalEvents     = new();
        List<string>     medications        = new();
        List<SnomedCode> problems           = new();
        List<SnomedCode> examinationResults = new();

        // Only the first Clinical element is read, and "Event" matches its direct children only.
        foreach (XmlNode eventNode in clinicalSection[0]!.SelectNodes("Event")!)
        {
            string dateTime    = eventNode.Attributes?["DateTime"]?.Value ?? "";
            (string doneBy, string jobTitle) = FormatAuthor(eventNode.Attributes?["DoneBy"]?.Value ?? "");
            string doneAt      = eventNode.Attributes?["DoneAt"]?.Value ?? "";
            string userName    = eventNode.Attributes?["UserName"]?.Value ?? "";

            foreach (XmlNode codeNode in eventNode.SelectNodes("ClinicalCode")!)
            {
                SnomedCode code = new()
                {
                    Code            = codeNode.SelectSingleNode("Code")?.Attributes?["Code"]?.Value,
                    Term            = codeNode.SelectSingleNode("Code")?.Attributes?["Term"]?.Value,
                    Value           = codeNode.SelectSingleNode("Value")?.InnerText,
                    Units           = codeNode.SelectSingleNode("Units")?.InnerText,
                    DescriptiveText = codeNode.SelectSingleNode("FreeText")?.InnerText?.Trim(),
                };
                // AssignedDate holds the text before the first 'T' of the event's DateTime, so a
                // timestamp like "dateTtime" keeps only its date part, and comparisons later
                // ignore time of day.
                code.AssignedDate = TryExtractAssignedDate(dateTime);
                code.DoneAt       = doneAt;
                code.DoneBy       = doneBy;
                code.JobTitle     = jobTitle;
                code.UserName     = userName;

                // Codes are matched by exact string equality, so two codes with a null Code count
                // as the same entry.
                SnomedCode? existingClinicalCode = clinicalEvents.FirstOrDefault(x => x.Code == code.Code);
                if (existingClinicalCode is null)
                {
                    clinicalEvents.Add(code);
                }
                else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingClinicalCode.AssignedDate))
                {
                    int idx = clinicalEvents.IndexOf(existingClinicalCode);
                    // The whole entry is replaced, so author, place and value all come from the
                    // newer event, not just the date.
                    if (idx >= 0) clinicalEvents[idx] = code;
                }

                // A ProblemUID sends the code to problems only; it never reaches examination
                // results even when it has a value and units.
                if (codeNode.SelectSingleNode("ProblemUID") is not null)
                {
                    XmlNode? endDateNode = codeNode.SelectSingleNode("ProblemEndDate");
                    // A problem counts as active when it has no end date, an end date that fails
                    // to parse, or an end date later than the local current time.
                    if (endDateNode is null || !DateTime.TryParse(endDateNode.InnerText, out DateTime pEnd) || pEnd > DateTime.Now)
                    {
                        SnomedCode? existingProblem = problems.FirstOrDefault(x => x.Code == code.Code);
                        if (existingProblem is null)
                        {
                            problems.Add(code);
                        }
                        else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingProblem.AssignedDate))
                        {
                            // Only the date moves forward; term, author and other fields stay as
                            // they were on the first occurrence seen.
                            existingProblem.AssignedDate = code.AssignedDate;
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(code.Value) && !string.IsNullOrEmpty(code.Units))
                {
                    SnomedCode? existingResult = examinationResults.FirstOrDefault(x => x.Code == code.Code);
                    if (existingResult is null)
                    {
                        SnomedCode result = code.Clone();
                        // For example, Term "Weight", Value "70" and Units "kg" give the title
                        // "Weight at 70 kg".
                        result.Title = $"{code.Term} at {code.Value} {code.Units}";
                        examinationResults.Add(result);
                    }
                    else if (IsNewerOrUndefinedAssignedDate(code.AssignedDate, existingResult.AssignedDate))
                    {
                        existingResult.AssignedDate = code.AssignedDate;
                        existingResult.Value  = code.Value;
                        existingResult.Units  = code.Units;
                        existingResult.Title  = $"{code.Term} at {code.Value} {code.Units}";
                    }
                }
            }

            foreach (XmlNode medNode in eventNode.SelectNodes("Medication")!)
            {
                string? drugName = medNode.SelectSingleNode("Drug")?.Attributes?["Name"]?.Value;
                XmlNode? medEndDate = medNode.SelectSingleNode("EndDate");
                // Unlike problems, a medication with no EndDate or an unparseable one is dropped;
                // it is kept only while the end date is now or later.
                if (drugName is not null && medEndDate is not null &&
                    DateTime.TryParse(medEndDate.InnerText, out DateTime dt) && dt >= DateTime.Now)
                {
                    // Names are added once per matching Medication node, so the same drug can
                    // appear more than once.
                    medications.Add(drugName);
                }
            }
        }

        return new Result
        {
            ClinicalEvents     = [.. clinicalEvents.OrderByDescending(c => c.GetDateTime ?? DateTime.MinValue)],
            Medications        = medications,
            Problems           = [.. problems.OrderByDescending(p => p.GetDateTime ?? DateTime.MinValue)],
            ExaminationResults = [.. examinationResults.OrderByDescending(e => e.GetDateTime ?? DateTime.MinValue)],
        };
    }

    /// <summary>
    /// For example, "Sent online by SMITH, John (GP) Entered at: Surgery" loses its prefix and
    /// everything from "Entered at:", giving roles ["GP"] and name "SMITH, John". That becomes
    /// doneBy "John Smith (GP)" with jobTitle "GP". Blank input gives an empty name and "N/A".
    /// </summary>
    internal static (string doneBy, string jobTitle) FormatAuthor(string rawDoneBy)
    {
        if (string.IsNullOrWhiteSpace(rawDoneBy))
            return (string.Empty, "N/A");

        string raw = rawDoneBy.Trim();
        if (raw.StartsWith("Sent online by ", StringComparison.OrdinalIgnoreCase))
            raw = raw["Sent online by ".Length..];

        int entIdx = raw.IndexOf("Entered at:", StringComparison.OrdinalIgnoreCase);
        if (entIdx >= 0) raw = raw[..entIdx];
        raw = raw.Trim();

        List<string> roles = Regex.Matches(raw, @"\(([^)]*)\)")
            .Select(m => m.Groups[1].Value.Trim())
            .Where(r => !string.IsNullOrEmpty(r))
            .ToList();
        string jobTitle = roles.Count > 0 ? string.Join(", ", roles) : "N/A";

        // Removing the bracketed roles can leave double spaces inside the name; only its ends are
        // trimmed.
        string nameOnly = Regex.Replace(raw, @"\([^)]*\)", "").Trim();
        // Only the first comma splits the name: the text after it comes first, followed by the
        // title-cased text before it.
        string nameReordered = nameOnly.Contains(',')
            ? $"{nameOnly[(nameOnly.IndexOf(',') + 1)..].Trim()} {TitleCaseSurname(nameOnly[..nameOnly.IndexOf(',')].Trim())}".Trim()
            : nameOnly;

        string doneBy = nameReordered;
        // Each role is appended again in brackets, so a name with several roles ends up as "Name
        // (A) (B)".
        foreach (string role in roles) doneBy += $" ({role})";
        return (doneBy.Trim(), jobTitle);
    }

    private static string TitleCaseSurname(string surname) =>
        string.IsNullOrEmpty(surname)
            ? surname
            : System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(surname.ToLowerInvariant());

    private static bool IsNewerOrUndefinedAssignedDate(string? candidate, string? existing)
    {
        DateTime? candidateDate = null;
        DateTime? existingDate  = null;

        if (!string.IsNullOrEmpty(candidate) && DateTime.TryParse(candidate, out DateTime c))
            candidateDate = c;
        if (!string.IsNullOrEmpty(existing) && DateTime.TryParse(existing, out DateTime e))
            existingDate = e;

        // A missing or unparseable date on either side lets the candidate win, so a later undated
        // code still replaces a dated one.
        if (!candidateDate.HasValue || !existingDate.HasValue) return true;

        // Equal dates return false, so the entry seen first is kept.
        return candidateDate.Value > existingDate.Value;
    }

    private static string? TryExtractAssignedDate(string? dateTimeValue)
    {
        if (string.IsNullOrEmpty(dateTimeValue)) return null;
        try
        {
            int tIdx = dateTimeValue.IndexOf('T');
            // With no 'T' the whole value is returned unchanged.
            return tIdx >= 0 ? dateTimeValue[..tIdx] : dateTimeValue;
        }
        catch
        {
            return dateTimeValue;
        }
    }
}
