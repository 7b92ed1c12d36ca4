/*
 * Turns a coded medical-record XML string into a ClinicalData object, and separately answers
 * whether the same XML allows SMS reminders. Parse loads the document with DTDs and external
 * resolution disabled and binds the record namespace to the mr prefix. It then runs three passes
 * in a fixed order: top-level events (clinical events plus problems), events nested in
 * consultations, and consultation elements grouped by header term. Later passes look up entries
 * that earlier passes added, and entries with the same code are settled by their dd/MM/yyyy
 * assigned date through IsNewerOrUndefinedAssignedDate. Only items whose MapScheme is SNOMED, with
 * a non-blank code and term, are kept.
 */
using VelraTix.Core.Models;
using System.IO;
using VelraTix.Core.Models.EMISAPI;
using System.Globalization;
using System.Xml;

namespace VelraTix.PlatformServices;

/// <summary>
/// Parses an externally supplied ALTATEC coded record XML into clinical data.
/// </summary>
internal static class AltatecCodedRecordParser
{
    /// <summary>
    /// Namespace URI bound to the mr prefix; every XPath query in this class depends on it, so a
    /// record in a different namespace matches nothing and produces an empty result rather than an
    /// error.
    /// </summary>
    private const string XML_NAMESPACE_URL = "http://www.altatec.com/emisopen/MedicalRecord";
    private const string SNOMED_KEY = "SNOMED";
    /// <summary>
    /// Day-first, two-digit-day and two-digit-month layout used for every date comparison; text in
    /// any other layout fails to parse, and callers treat that as an unknown date.
    /// </summary>
    private const string DATEFORMAT_PATTERN = "dd/MM/yyyy";

    /// <summary>
    /// Returns an empty ClinicalData for null or empty input; malformed XML is not caught here, so
    /// the XmlException from loading reaches the caller.
    /// </summary>
    public static ClinicalData Parse(string codedRecordXml)
    {
        if (string.IsNullOrEmpty(codedRecordXml))
        {
            return new ClinicalData();
        }

        var doc = LoadXmlDocument(codedRecordXml);
        var nsmgr = CreateNamespaceManager(doc);
        var clinicalData = new ClinicalData();

        // Order matters: the first two passes fill ClinicalEvents so that comments can later be
        // copied onto matching events, and top-level problems are already in ProblemCodes when
        // consultation problems are merged against them.
        ProcessEventList(doc, nsmgr, clinicalData);
        ProcessConsultationEvents(doc, nsmgr, clinicalData);
        ProcessConsultationElements(doc, nsmgr, clinicalData);

        return clinicalData;
    }

    /// <summary>
    /// Determines whether patient consents to receive SMS reminders.
    /// </summary>
    public static bool DetermineSmsConsent(string codedRecordXml)
    {
        // Quick exit: when neither consent code appears anywhere in the raw text, the XML is not
        // parsed and consent defaults to true, just as it does for null or empty input.
        if (string.IsNullOrEmpty(codedRecordXml) || !codedRecordXml.Contains("699237001", StringComparison.Ordinal) &&
            !codedRecordXml.Contains("513631000000106", StringComparison.Ordinal))
        {
            return true;
        }

        try
        {
            var doc = LoadXmlDocument(codedRecordXml);
            var nsmgr = CreateNamespaceManager(doc);

            // Events assigned before this cutoff are ignored, so with no recent consent event
            // latestConsent keeps its default of true.
            var twoMonthsAgo = DateTime.UtcNow.AddMonths(-2);
            DateTime? latestConsentDate = null;
            var latestConsent = true;

            // Both top-level events and events inside consultation elements are scanned, and the
            // latest date across both lists wins.
            var xpathExpressions = new[]
            {
                "//mr:EventList/mr:Event",
                "//mr:ConsultationList/mr:Consultation/mr:ElementList/mr:ConsultationElement/mr:Event"
            };

            foreach (var xpath in xpathExpressions)
            {
                var nodes = doc.SelectNodes(xpath, nsmgr);
                if (nodes == null)
                {
                    continue;
                }

                foreach (XmlNode node in nodes)
                {
                    var mapCode = node.SelectSingleNode("mr:Code/mr:MapCode", nsmgr)?.InnerText;
                    if (mapCode != "699237001" && mapCode != "513631000000106")
                    {
                        continue;
                    }

                    var assignedDateText = node.SelectSingleNode("mr:AssignedDate", nsmgr)?.InnerText;
                    // Dates are parsed as the fixed dd/MM/yyyy used for examinations. An
                    // unparseable date skips the event.
                    if (string.IsNullOrEmpty(assignedDateText) ||
                        !DateTime.TryParseExact(assignedDateText, DATEFORMAT_PATTERN, CultureInfo.InvariantCulture, DateTimeStyles.None, out var assignedDate) ||
                        assignedDate < twoMonthsAgo)
                    {
                        continue;
                    }

                    // Only a strictly later date replaces the current choice, so on a tie the
                    // event met first decides; the first code yields true and the second false.
                    // Example: the first code 10 days ago and the second 5 days ago gives false.
                    if (latestConsentDate == null || assignedDate > latestConsentDate.Value)
                    {
                        latestConsentDate = assignedDate;
                        latestConsent = mapCode == "699237001";
                    }
                }
            }

            return latestConsent;
        }
        catch
        {
            // Any failure while loading or querying, including malformed XML, falls back to
            // consent.
            return true;
        }
    }

    /// <summary>
    /// DTD processing is prohibited and no resolver is set, so a DOCTYPE makes the load throw and
    /// no external entities or documents are fetched.
    /// </summary>
    private static XmlDocument LoadXmlDocument(string xml)
    {
        var doc = new XmlDocument { XmlResolver = null };
        var settings = new XmlReaderSettings
        {
            DtdProcessing = DtdProcessing.Prohibit,
            XmlResolver = null
        };

        using var stringReader = new StringReader(xml);
        using var xmlReader = XmlReader.Create(stringReader, settings);
        doc.Load(xmlReader);
        return doc;
    }

    private static XmlNamespaceManager CreateNamespaceManager(XmlDocument doc)
    {
        // The mr prefix must be registered here before any query uses it; every XPath expression
        // in this class is written with that prefix.
        var nsmgr = new XmlNamespaceManager(doc.NameTable);
        nsmgr.AddNamespace("mr", XML_NAMESPACE_URL);
        return nsmgr;
    }

    /// <summary>
    /// Each top-level event becomes a clinical event with its author resolved from the people list,
    /// and events that carry a Problem child also feed ProblemCodes.
    /// </summary>
    private static void ProcessEventList(XmlDocument doc, XmlNamespaceManager nsmgr, ClinicalData clinicalData)
    {
        var eventList = doc.SelectNodes("//mr:EventList/mr:Event", nsmgr);
        // Passed to AddClinicalEvent so authors can be matched by DBID or GUID against the
        // record's people list.
        var peopleList = doc.SelectNodes("//mr:PeopleList/mr:Person", nsmgr);
        if (eventList == null)
        {
            return;
        }

        foreach (XmlNode eventNode in eventList)
        {
            AddClinicalEvent(eventNode, nsmgr, clinicalData.ClinicalEvents, peopleList);
            ProcessProblemFromEvent(eventNode, nsmgr, clinicalData);
        }
    }

    /// <summary>
    /// Adds events nested in consultation elements to ClinicalEvents with the same author lookup;
    /// problems at this level are merged by ProcessConsultationElements, not
    /// ProcessProblemFromEvent.
    /// </summary>
    private static void ProcessConsultationEvents(XmlDocument doc, XmlNamespaceManager nsmgr, ClinicalData clinicalData)
    {
        var consultationEvents = doc.SelectNodes("//mr:ConsultationList/mr:Consultation/mr:ElementList/mr:ConsultationElement/mr:Event", nsmgr);
        var peopleList = doc.SelectNodes("//mr:PeopleList/mr:Person", nsmgr);
        if (consultationEvents == null)
        {
            return;
        }

        foreach (var eventNode in consultationEvents)
        {
            AddClinicalEvent((XmlNode)eventNode, nsmgr, clinicalData.ClinicalEvents, peopleList);
        }
    }

    /// <summary>
    /// Walks each consultation's elements in document order and dispatches on the header term:
    /// Problem elements merge into ProblemCodes, Comment elements annotate a problem, and anything
    /// else is tried as an examination.
    /// </summary>
    private static void ProcessConsultationElements(XmlDocument doc, XmlNamespaceManager nsmgr, ClinicalData clinicalData)
    {
        var consultations = doc.SelectNodes("//mr:ConsultationList/mr:Consultation", nsmgr);
        if (consultations == null)
        {
            return;
        }

        foreach (var consultation in consultations)
        {
            var elements = ((XmlNode)consultation).SelectNodes("mr:ElementList/mr:ConsultationElement", nsmgr);
            if (elements == null)
            {
                continue;
            }

            // Scoped to one consultation, so a comment can attach only to a problem that appears
            // earlier in the same consultation with the same ProblemSection value; a later problem
            // in that section overwrites the entry.
            var problemsBySection = new Dictionary<string, SnomedCode>();

            foreach (XmlNode element in elements)
            {
                var headerTerm = element.SelectSingleNode("mr:Header/mr:Term", nsmgr)?.InnerText;
                var problemSection = element.SelectSingleNode("mr:ProblemSection", nsmgr)?.InnerText;

                switch (headerTerm)
                {
                    case "Problem":
                        var problemCode = ProcessProblemElement(element, nsmgr, clinicalData);
                        if (problemCode != null && !string.IsNullOrEmpty(problemSection))
                        {
                            // Stores whatever ProcessProblemElement returns, which can be the
                            // older existing entry when that entry won the date comparison, so a
                            // later comment lands on the object actually kept in ProblemCodes.
                            problemsBySection[problemSection] = problemCode;
                        }
                        break;

                    case "Comment":
                        ProcessCommentElement(element, nsmgr, problemSection, problemsBySection, clinicalData);
                        break;

                    default:
                        // Elements with no header, or any other header term, arrive here;
                        // ExtractExaminationData discards them unless they carry a usable numeric
                        // reading.
                        ProcessExaminationElement(element, nsmgr, clinicalData);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Keeps only the first occurrence of each code, with no date comparison; SeenCodes records
    /// which codes have been added.
    /// </summary>
    private static void ProcessProblemFromEvent(XmlNode eventNode, XmlNamespaceManager nsmgr, ClinicalData clinicalData)
    {
        var problemNode = eventNode.SelectSingleNode("mr:Problem", nsmgr);
        if (problemNode == null)
        {
            return;
        }

        var problemCode = ExtractProblemData(eventNode, nsmgr);
        if (problemCode != null && !clinicalData.SeenCodes.Contains(problemCode.Code))
        {
            clinicalData.ProblemCodes.Add(problemCode);
            clinicalData.SeenCodes.Add(problemCode.Code);
        }
    }

    /// <summary>
    /// Merges a consultation problem by code: a new code is appended, and an existing entry is
    /// replaced when the new date is later or either date is missing or unparseable. It returns the
    /// entry that ends up in the list.
    /// </summary>
    private static SnomedCode? ProcessProblemElement(XmlNode element, XmlNamespaceManager nsmgr, ClinicalData clinicalData)
    {
        var problemData = ExtractProblemDataFromElement(element, nsmgr);
        if (problemData == null)
        {
            return null;
        }

        var existingCode = clinicalData.ProblemCodes.FirstOrDefault(x => x.Code == problemData.Code);
        if (existingCode == null)
        {
            clinicalData.ProblemCodes.Add(problemData);
            clinicalData.SeenCodes.Add(problemData.Code);
            return problemData;
        }

        if (IsNewerOrUndefinedAssignedDate(problemData.AssignedDate, existingCode.AssignedDate))
        {
            var index = clinicalData.ProblemCodes.IndexOf(existingCode);
            if (index >= 0)
            {
                clinicalData.ProblemCodes[index] = problemData;
            }

            return problemData;
        }

        return existingCode;
    }

    /// <summary>
    /// A comment needs a non-empty ProblemSection that matches an earlier problem in this
    /// consultation, plus non-blank text; the text is set on that problem and copied to the first
    /// clinical event with the same code, if one exists.
    /// </summary>
    private static void ProcessCommentElement(XmlNode element, XmlNamespaceManager nsmgr, string? problemSection, Dictionary<string, SnomedCode> problemsBySection, ClinicalData clinicalData)
    {
        if (string.IsNullOrEmpty(problemSection) || !problemsBySection.TryGetValue(problemSection, out var problem))
        {
            return;
        }

        var commentText = element.SelectSingleNode("mr:Event/mr:DescriptiveText", nsmgr)?.InnerText?.Trim();
        if (string.IsNullOrEmpty(commentText))
        {
            return;
        }

        problem.Comment = commentText;

        var updatedProblemCode = clinicalData.ClinicalEvents.FirstOrDefault(x => x.Code == problem.Code);
        if (updatedProblemCode != null)
        {
            updatedProblemCode.Comment = commentText;
        }
    }

    /// <summary>
    /// Keeps one examination per code; a later reading overwrites the stored entry's value, units,
    /// title and date in place rather than replacing the object.
    /// </summary>
    private static void ProcessExaminationElement(XmlNode element, XmlNamespaceManager nsmgr, ClinicalData clinicalData)
    {
        var examinationData = ExtractExaminationData(element, nsmgr);
        if (examinationData == null)
        {
            return;
        }

        var existingExamination = clinicalData.ExaminationEvents.FirstOrDefault(x => x.Code == examinationData.Code);
        if (existingExamination == null)
        {
            clinicalData.ExaminationEvents.Add(examinationData);
            return;
        }

        if (IsNewerOrUndefinedAssignedDate(examinationData.AssignedDate, existingExamination.AssignedDate))
        {
            existingExamination.Value = examinationData.Value;
            existingExamination.Units = examinationData.Units;
            existingExamination.Title = examinationData.Title;
            existingExamination.AssignedDate = examinationData.AssignedDate;
        }
    }

    /// <summary>
    /// Returns null unless the map scheme is SNOMED and both MapCode and Term are non-blank.
    /// NumericValue is read under the Code node itself, so value and units stay null when Code has
    /// no such child.
    /// </summary>
    private static SnomedCode? XmlToSnomedCode(XmlNode? e, XmlNamespaceManager recordNsmgr)
    {
        SnomedCode? snomed = null;

        if (e == null)
        {
            return snomed;
        }

        var mapScheme = e.SelectSingleNode("mr:MapScheme", recordNsmgr);
        if (mapScheme?.InnerText != SNOMED_KEY)
        {
            return snomed;
        }

        var valueNode = e.SelectSingleNode("mr:NumericValue", recordNsmgr);
        var code = e.SelectSingleNode("mr:MapCode", recordNsmgr)?.InnerText;
        var term = e.SelectSingleNode("mr:Term", recordNsmgr)?.InnerText;

        if (string.IsNullOrWhiteSpace(code) || string.IsNullOrWhiteSpace(term))
        {
            return snomed;
        }

        snomed = new SnomedCode
        {
            Code = code,
            Term = term
        };

        if (valueNode != null)
        {
            snomed.Value = valueNode.SelectSingleNode("mr:Value", recordNsmgr)?.InnerText;
            snomed.Units = valueNode.SelectSingleNode("mr:Units", recordNsmgr)?.InnerText;
        }

        return snomed;
    }

    /// <summary>
    /// Converts the event's Code into a SnomedCode and fills in author and timing details only when
    /// a people list is supplied. It then merges the result into clinicalEvents by code, using the
    /// assigned-date rule.
    /// </summary>
    private static void AddClinicalEvent(XmlNode e, XmlNamespaceManager recordNsmgr, List<SnomedCode> clinicalEvents, XmlNodeList? p = null)
    {
        var eventNode = e.SelectSingleNode("mr:Code", recordNsmgr);
        var snomed = XmlToSnomedCode(eventNode, recordNsmgr);

        if (p != null)
        {
            // A DBID match takes precedence; GUID is tried only when no DBID match is found, and
            // null is returned when neither identifier is present or matches.
            XmlNode? ResolveParticipant(string? dbId, string? guid)
            {
                var participants = p.Cast<XmlNode>();
                XmlNode? participant = null;

                if (!string.IsNullOrEmpty(dbId))
                {
                    participant = participants.FirstOrDefault(x => x.SelectSingleNode("mr:DBID", recordNsmgr)?.InnerText == dbId);
                }

                if (participant == null && !string.IsNullOrEmpty(guid))
                {
                    participant = participants.FirstOrDefault(x => x.SelectSingleNode("mr:GUID", recordNsmgr)?.InnerText == guid);
                }

                return participant;
            }

            // Produces text shaped like "First Last (Title) (Category)"; a missing name part is
            // absorbed by Trim, and an empty title or category adds nothing.
            string FormatName(XmlNode person)
            {
                var result = (person.SelectSingleNode("mr:FirstNames", recordNsmgr)?.InnerText + " " +
                              person.SelectSingleNode("mr:LastName", recordNsmgr)?.InnerText).Trim();
                var title = person.SelectSingleNode("mr:Title", recordNsmgr)?.InnerText?.Trim();
                var jobCategory = person.SelectSingleNode("mr:Category/mr:Description", recordNsmgr)?.InnerText?.Trim();

                if (!string.IsNullOrEmpty(title))
                {
                    result += $" ({title})";
                }

                if (!string.IsNullOrEmpty(jobCategory))
                {
                    result += $" ({jobCategory})";
                }

                return result;
            }

            var originalAuthor = ResolveParticipant(
                e.SelectSingleNode("mr:OriginalAuthor/mr:User/mr:DBID", recordNsmgr)?.InnerText,
                e.SelectSingleNode("mr:OriginalAuthor/mr:User/mr:GUID", recordNsmgr)?.InnerText);
            var authorId = ResolveParticipant(
                e.SelectSingleNode("mr:AuthorID/mr:DBID", recordNsmgr)?.InnerText,
                e.SelectSingleNode("mr:AuthorID/mr:GUID", recordNsmgr)?.InnerText);

            // Original author and AuthorID can resolve to the same person node; removing the
            // duplicate stops that person appearing twice in DoneBy, which joins names with a
            // comma and space.
            var authorNodes = new List<XmlNode>();
            foreach (var authorNode in new[] { originalAuthor, authorId })
            {
                if (authorNode != null && !authorNodes.Contains(authorNode))
                {
                    authorNodes.Add(authorNode);
                }
            }

            // Job title and email come from the original author when one is resolved, otherwise
            // from the AuthorID person.
            var author = originalAuthor ?? authorId;

            var userName = string.Join(", ", authorNodes.Select(FormatName));
            // Date and time are joined by a space and then trimmed, so a missing time leaves just
            // the date.
            var eventDateTime = (e.SelectSingleNode("mr:AssignedDate", recordNsmgr)?.InnerText + " " +
                                e.SelectSingleNode("mr:AssignedTime", recordNsmgr)?.InnerText).Trim();

            var jobTitle = author?.SelectSingleNode("mr:Category/mr:Description", recordNsmgr)?.InnerText?.Trim();
            var userNameEmail = author?.SelectSingleNode("mr:Email", recordNsmgr)?.InnerText?.Trim() ?? string.Empty;
            var descriptiveText = e.SelectSingleNode("mr:DescriptiveText", recordNsmgr)?.InnerText?.Trim();
            // DisplayTerm is the fallback when DescriptiveText is absent or blank.
            if (string.IsNullOrEmpty(descriptiveText))
            {
                descriptiveText = e.SelectSingleNode("mr:DisplayTerm", recordNsmgr)?.InnerText?.Trim();
            }

            if (snomed != null)
            {
                snomed.DoneAt = eventDateTime;
                snomed.DoneBy = userName;
                // An unknown job title becomes N/A, while a missing email or missing text becomes
                // an empty string.
                snomed.JobTitle = string.IsNullOrEmpty(jobTitle) ? "N/A" : jobTitle;
                snomed.UserName = userNameEmail;
                snomed.DescriptiveText = descriptiveText ?? string.Empty;
            }
        }

        if (snomed is not null)
        {
            // AssignedDate is set whether or not a people list was given, because the merge below
            // compares on it.
            var assignedDate = e.SelectSingleNode("mr:AssignedDate", recordNsmgr)?.InnerText;
            snomed.AssignedDate = assignedDate;

            var existing = clinicalEvents.FirstOrDefault(x => x.Code == snomed.Code);
            if (existing == null)
            {
                clinicalEvents.Add(snomed);
                return;
            }

            // For a duplicate code, the incoming event replaces the stored one whole when its date
            // is later or when either date is missing or unparseable.
            if (IsNewerOrUndefinedAssignedDate(snomed.AssignedDate, existing.AssignedDate))
            {
                var idx = clinicalEvents.IndexOf(existing);
                if (idx >= 0)
                {
                    clinicalEvents[idx] = snomed;
                }
            }
        }
    }

    /// <summary>
    /// Accepts only a ProblemStatus of 1 or 2 with a SNOMED code and a non-blank code and term; a
    /// missing AssignedDate becomes an empty string, which the date comparison treats as undefined.
    /// </summary>
    private static SnomedCode? ExtractProblemData(XmlNode eventNode, XmlNamespaceManager nsmgr)
    {
        var problemStatus = eventNode.SelectSingleNode("mr:Problem/mr:ProblemStatus", nsmgr)?.InnerText;
        if (problemStatus != "1" && problemStatus != "2")
        {
            return null;
        }

        var eventCode = eventNode.SelectSingleNode("mr:Code", nsmgr);
        if (eventCode == null)
        {
            return null;
        }

        var mapScheme = eventCode.SelectSingleNode("mr:MapScheme", nsmgr);
        if (mapScheme?.InnerText != SNOMED_KEY)
        {
            return null;
        }

        var code = eventCode.SelectSingleNode("mr:MapCode", nsmgr)?.InnerText;
        var term = eventCode.SelectSingleNode("mr:Term", nsmgr)?.InnerText;

        if (string.IsNullOrWhiteSpace(code) || string.IsNullOrWhiteSpace(term))
        {
            return null;
        }

        var assignedDate = eventNode.SelectSingleNode("mr:AssignedDate", nsmgr)?.InnerText ?? "";

        return new SnomedCode
        {
            Code = code,
            Term = term,
            AssignedDate = assignedDate
        };
    }

    /// <summary>
    /// Applies the same rules as ExtractProblemData, but reads through the consultation element's
    /// Event child.
    /// </summary>
    private static SnomedCode? ExtractProblemDataFromElement(XmlNode element, XmlNamespaceManager nsmgr)
    {
        var problemStatus = element.SelectSingleNode("mr:Event/mr:Problem/mr:ProblemStatus", nsmgr)?.InnerText;
        if (problemStatus != "1" && problemStatus != "2")
        {
            return null;
        }

        var eventCode = element.SelectSingleNode("mr:Event/mr:Code", nsmgr);
        if (eventCode == null)
        {
            return null;
        }

        var mapScheme = eventCode.SelectSingleNode("mr:MapScheme", nsmgr);
        if (mapScheme?.InnerText != SNOMED_KEY)
        {
            return null;
        }

        var code = eventCode.SelectSingleNode("mr:MapCode", nsmgr)?.InnerText;
        var term = eventCode.SelectSingleNode("mr:Term", nsmgr)?.InnerText;

        if (string.IsNullOrWhiteSpace(code) || string.IsNullOrWhiteSpace(term))
        {
            return null;
        }

        var assignedDate = element.SelectSingleNode("mr:Event/mr:AssignedDate", nsmgr)?.InnerText ?? "";

        return new SnomedCode
        {
            Code = code,
            Term = term,
            AssignedDate = assignedDate
        };
    }

    /// <summary>
    /// An examination reading needs a SNOMED code, a non-blank value other than the exact text 0,
    /// and a parseable dd/MM/yyyy date that is no older than six months before local now.
    /// </summary>
    private static SnomedCode? ExtractExaminationData(XmlNode element, XmlNamespaceManager nsmgr)
    {
        var eventCode = element.SelectSingleNode("mr:Event/mr:Code", nsmgr);
        var numericValueNode = element.SelectSingleNode("mr:Event/mr:NumericValue", nsmgr);

        if (eventCode == null || numericValueNode == null)
        {
            return null;
        }

        var mapScheme = eventCode.SelectSingleNode("mr:MapScheme", nsmgr);
        if (mapScheme?.InnerText != SNOMED_KEY)
        {
            return null;
        }

        var code = eventCode.SelectSingleNode("mr:MapCode", nsmgr)?.InnerText;
        var term = eventCode.SelectSingleNode("mr:Term", nsmgr)?.InnerText;
        var value = numericValueNode.SelectSingleNode("mr:Value", nsmgr)?.InnerText;
        var units = numericValueNode.SelectSingleNode("mr:Units", nsmgr)?.InnerText;
        var displayTerm = element.SelectSingleNode("mr:Event/mr:DisplayTerm", nsmgr)?.InnerText;

        if (string.IsNullOrWhiteSpace(code) || string.IsNullOrWhiteSpace(term))
        {
            return null;
        }

        if (string.IsNullOrWhiteSpace(value))
        {
            return null;
        }

        if (value == "0")
        {
            return null;
        }

        var assignedDateText = element.SelectSingleNode("mr:Event/mr:AssignedDate", nsmgr)?.InnerText ?? "";
        if (!DateTime.TryParseExact(assignedDateText, DATEFORMAT_PATTERN, CultureInfo.InvariantCulture, DateTimeStyles.None, out var assignedDate))
        {
            return null;
        }

        // Example: a reading assigned seven months ago returns null, and one from five months ago
        // is kept.
        if (assignedDate < DateTime.Now.AddMonths(-6))
        {
            return null;
        }

        // AssignedDate keeps the original text so later comparisons parse it again; missing units
        // become an empty string, while Title may stay null.
        return new SnomedCode
        {
            Code = code,
            Term = term,
            Title = displayTerm,
            Value = value,
            Units = units ?? string.Empty,
            AssignedDate = assignedDateText
        };
    }

    /// <summary>
    /// Returns true when either date is missing or not in dd/MM/yyyy, and otherwise only when the
    /// candidate is strictly later, so equal dates keep the existing entry.
    /// </summary>
    private static bool IsNewerOrUndefinedAssignedDate(string? candidate, string? existing)
    {
        DateTime? candidateDate = null;
        DateTime? existingDate = null;

        if (!string.IsNullOrEmpty(candidate) && DateTime.TryParseExact(candidate, DATEFORMAT_PATTERN, CultureInfo.InvariantCulture, DateTimeStyles.None, out var cDate))
        {
            candidateDate = cDate;
        }

        if (!string.IsNullOrEmpty(existing) && DateTime.TryParseExact(existing, DATEFORMAT_PATTERN, CultureInfo.InvariantCulture, DateTimeStyles.None, out var eDate))
        {
            existingDate = eDate;
        }

        if (candidateDate == null || existingDate == null)
        {
            return true;
        }

        return candidateDate > existingDate;
    }
}
