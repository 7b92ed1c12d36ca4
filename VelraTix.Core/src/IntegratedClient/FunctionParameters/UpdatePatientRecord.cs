/*
 * Serialises a patient record update to XML: an optional empty LeaveRecordOpen marker, the NHS
 * number under Identity, then a Clinical block of numeric readings, narrative lines and one
 * ClinicalCode per code. Units for each reading come from GetUnitsForCode. It reads a
 * code-to-units table that is parsed once from an embedded ref_data.json resource and shared by
 * all instances through a lock-guarded static field. Codes keyed in CTV3CodeMapping are written as
 * Numeric elements, merged into one when both are present. Their ClinicalCode entries then use the
 * mapped Snomed code without Value or Units.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using VelraTix.Core.Models;

namespace VelraTix.Core.IntegratedClient.FunctionParameters
{
    public class UpdatePatientRecord : FunctionParameters
    {
        /// <summary>
        /// One entry of the embedded reference JSON, found under response.numericReadCodeUnits; the
        /// loader keys on code and keeps units.
        /// </summary>
        public class NumericReadCodeUnit
        {
            public string code { get; set; }
            public string units { get; set; }
            public DateTime createdDate { get; set; }
        }
        
        public class ReferenceDataResponse
        {
            public List<NumericReadCodeUnit> numericReadCodeUnits { get; set; }
        }
        
        public class ReferenceData
        {
            public ReferenceDataResponse response { get; set; }
        }
        
        /// <summary>
        /// Shared by all instances; null means not yet loaded. Once set it is never reset, so a
        /// failed load leaves an empty map for the lifetime of the process.
        /// </summary>
        private static Dictionary<string, string> _referenceDataUnits;
        private static readonly object _lockObject = new object();
        
        public string NHSNumber { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
        public DateTime Date { get; set; }
        public List<SnomedCode> SnomedCodes { get; set; }
        /// <summary>
        /// Returns a fresh dictionary on every access, so edits to a returned instance are not
        /// kept.
        /// </summary>
        public Dictionary<string, string> CTV3CodeMapping => new Dictionary<string, string>
        {
            ["XM02X"] = "1091811000000102",
            ["XM02Y"] = "72313002"
        };
        /// <summary>
        /// WriteXml assigns this for each code before reading it, so a value set beforehand does
        /// not change the output; afterwards it holds the result for the last code.
        /// </summary>
        public bool UseValue { get; set; } = true;
        public bool LeaveRecordOpen { get; set; } = false;

        /// <summary>
        /// The unlocked check returns the cached map without taking the lock, and the check inside
        /// the lock stops a thread that waited from loading a second time. The first resource whose
        /// name ends in ref_data.json is parsed; entries with an empty code are dropped and null
        /// units become empty strings. An empty map is cached if there is no resource, a null along
        /// the JSON path, or any exception, including a duplicate code that makes ToDictionary
        /// throw.
        /// </summary>
        private Dictionary<string, string> LoadReferenceDataUnits()
        {
            if (_referenceDataUnits != null)
                return _referenceDataUnits;

            lock (_lockObject)
            {
                if (_referenceDataUnits != null)
                    return _referenceDataUnits;

                try
                {
                    var assembly = Assembly.GetExecutingAssembly();
                    var resourceName = assembly.GetManifestResourceNames()
                        .FirstOrDefault(r => r.EndsWith("ref_data.json"));

                    if (!string.IsNullOrEmpty(resourceName))
                    {
                        using (var stream = assembly.GetManifestResourceStream(resourceName))
                        using (var reader = new StreamReader(stream))
                        {
                            var jsonContent = reader.ReadToEnd();
                            var referenceData = JsonConvert.DeserializeObject<ReferenceData>(jsonContent);

                            _referenceDataUnits = referenceData?.response?.numericReadCodeUnits?
                                .Where(x => !string.IsNullOrEmpty(x.code))
                                .ToDictionary(x => x.code, x => x.units ?? string.Empty)
                                ?? new Dictionary<string, string>();
                        }
                    }
                    else
                    {
                        _referenceDataUnits = new Dictionary<string, string>();
                    }
                }
                catch (Exception)
                {
                    _referenceDataUnits = new Dictionary<string, string>();
                }
            }

            return _referenceDataUnits;
        }

        /// <summary>
        /// Reference units override code.Units. They are looked up by CVT3Code first, and by Code
        /// only when CVT3Code is not a key; a key with empty units falls back to code.Units. E.g. a
        /// CVT3Code keyed to "u" returns "u", while one keyed to "" returns code.Units without
        /// checking Code.
        /// </summary>
        private string GetUnitsForCode(SnomedCode code)
        {
            var referenceUnits = LoadReferenceDataUnits();
            
            // First check CVT3Code - prefer reference data units
            if (!string.IsNullOrEmpty(code.CVT3Code) && referenceUnits.ContainsKey(code.CVT3Code))
            {
                var refUnits = referenceUnits[code.CVT3Code];
                return string.IsNullOrEmpty(refUnits) ? code.Units : refUnits;
            }
            
            // Check if Code exists in reference data - prefer reference data units
            if (!string.IsNullOrEmpty(code.Code) && referenceUnits.ContainsKey(code.Code))
            {
                var refUnits = referenceUnits[code.Code];
                return string.IsNullOrEmpty(refUnits) ? code.Units : refUnits;
            }
            
            // Fallback to original units
            return code.Units;
        }

        /// <summary>
        /// Assigned before each use in WriteXml, so no value carries over between elements.
        /// </summary>
        private string unitsToUse = string.Empty;

        public override void WriteXml(XmlWriter writer)
        {
            if(LeaveRecordOpen)
            {
                writer.WriteStartElement("LeaveRecordOpen");
                writer.WriteEndElement();
            }
            writer.WriteStartElement("Identity");
            writer.WriteElementString("NhsNumber", NHSNumber);
            writer.WriteEndElement();
            writer.WriteStartElement("Clinical");
            // Only the first entry with each code is used here; a null SnomedCodes leaves both
            // null, and no Numeric is written.
            var systolicCode = SnomedCodes?.FirstOrDefault(x => x.CVT3Code == "XM02X");
            var diastolicCode = SnomedCodes?.FirstOrDefault(x => x.CVT3Code == "XM02Y");
            // Both present: one Numeric whose Value joins them, e.g. 120 and 80 give "120/80",
            // with Units taken from the first entry only.
            if (systolicCode != null && diastolicCode != null)
            {
                unitsToUse = GetUnitsForCode(systolicCode);
                writer.WriteStartElement("Numeric");
                writer.WriteAttributeString("Code", "163020007");
                writer.WriteAttributeString("Value", $"{systolicCode.Value}/{diastolicCode.Value}");
                writer.WriteAttributeString("Units", unitsToUse);
                writer.WriteEndElement();
            }
            else
            {

                // Only one present: it gets its own Numeric under its mapped code, a lookup that
                // cannot miss since the entry was found by that same key.
                if (systolicCode != null)
                {
                    unitsToUse = GetUnitsForCode(systolicCode);
                    writer.WriteStartElement("Numeric");
                    writer.WriteAttributeString("Code", CTV3CodeMapping[systolicCode.CVT3Code]);
                    writer.WriteAttributeString("Value", systolicCode.Value);
                    writer.WriteAttributeString("Units", unitsToUse);
                    writer.WriteEndElement();
                }
                if (diastolicCode != null)
                {
                    unitsToUse = GetUnitsForCode(diastolicCode);
                    writer.WriteStartElement("Numeric");
                    writer.WriteAttributeString("Code", CTV3CodeMapping[diastolicCode.CVT3Code]);
                    writer.WriteAttributeString("Value", diastolicCode.Value);
                    writer.WriteAttributeString("Units", unitsToUse);
                    writer.WriteEndElement();
                }
            }
            // The narrative and every ClinicalCode are written only when Message is non-empty;
            // otherwise Clinical holds just the Numeric elements.
            if (!string.IsNullOrEmpty(Message))
            {
                writer.WriteStartElement("Event");
                writer.WriteStartElement("Narrative");
                // A titled narrative is Title, Message and Date as two-digit day, full month name
                // and four-digit year in the current culture; LinkedProblemUID lines appear only
                // when there is no title.
                if (!string.IsNullOrWhiteSpace(Title))
                {
                    writer.WriteElementString("Line", Title);
                    writer.WriteElementString("Line", Message);
                    writer.WriteElementString("Line", Date.ToString("dd MMMM yyyy"));
                }
                else
                {
                    writer.WriteElementString("Line", Message);
                    foreach (var sc in (this.SnomedCodes ?? Enumerable.Empty<SnomedCode>()).Where(x => !string.IsNullOrEmpty(x.ProblemUID)))
                    {
                        writer.WriteElementString("LinkedProblemUID", sc.ProblemUID);
                    }
                }
                writer.WriteEndElement();
                foreach (var sc in this.SnomedCodes ?? Enumerable.Empty<SnomedCode>())
                {
                    writer.WriteStartElement("ClinicalCode");
                    // Defaults to sc.Code under Snomed. A CVT3Code switches to CTV3, and a mapped
                    // one switches back to Snomed with the mapped code and suppresses Value and
                    // Units, which the Numeric elements already carry. E.g. XM02Y gives Snomed
                    // 72313002; an unmapped CVT3Code gives CTV3 with itself.
                    var scheme = "Snomed";
                    var code = sc.Code;
                    UseValue = true;
                    if (!string.IsNullOrEmpty(sc.CVT3Code))
                    {
                        scheme = "CTV3";
                        code = sc.CVT3Code;
                        if(CTV3CodeMapping.ContainsKey(sc.CVT3Code))
                        {
                            scheme = "Snomed";
                            code = CTV3CodeMapping[sc.CVT3Code];
                            UseValue = false;
                        }
                    }

                    writer.WriteStartElement("Code");
                    writer.WriteAttributeString("Scheme", scheme);
                    writer.WriteAttributeString("Code", code);
                    writer.WriteAttributeString("Term", sc.Title);
                    writer.WriteEndElement();
                    if(UseValue)
                    {
                        if (!string.IsNullOrEmpty(sc.Value))
                            writer.WriteElementString("Value", sc.Value);
                        
                        // Use mapped units if available, otherwise use the original units
                        unitsToUse = GetUnitsForCode(sc);
                        if (!string.IsNullOrEmpty(unitsToUse))
                            writer.WriteElementString("Units", unitsToUse);
                    }
                        
                    if (!string.IsNullOrEmpty(sc.Comparator))
                        writer.WriteElementString("Comparator", sc.Comparator);
                    if (!string.IsNullOrEmpty(sc.ProblemUID))
                        writer.WriteElementString("ProblemUID", sc.ProblemUID);
                    if (!string.IsNullOrEmpty(sc.ProblemSeverity))
                        writer.WriteElementString("ProblemSeverity", sc.ProblemSeverity);
                    writer.WriteEndElement();
                }
                
                // Closes Event, so it nests inside Clinical, which closes next.
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }
}
