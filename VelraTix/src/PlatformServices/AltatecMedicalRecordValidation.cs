/*
 * Checks that a returned medical-record XML string is non-blank, well formed and rooted at
 * MedicalRecord in the expected namespace. When the record carries a PatientID, it also checks
 * that the ID matches the expected one, and it reports the outcome as a reason code.
 */
using System.Globalization;
using System.IO;
using System.Xml;

namespace VelraTix.PlatformServices;

internal static class AltatecMedicalRecordValidation
{
    internal static bool IsValid(string xml, int expectedPatientId, out string reason)
    {
        reason = "medical_record_empty_response";
        if (string.IsNullOrWhiteSpace(xml)) return false;

        reason = "medical_record_invalid";
        try
        {
            var document = new XmlDocument { XmlResolver = null };
            using var stringReader = new StringReader(xml);
            using var xmlReader = XmlReader.Create(stringReader, new XmlReaderSettings { XmlResolver = null, DtdProcessing = DtdProcessing.Prohibit });
            document.Load(xmlReader);

            var root = document.DocumentElement;
            if (root?.LocalName != "MedicalRecord" || root.NamespaceURI != "http://www.altatec.com/emisopen/MedicalRecord")
            {
                return false;
            }

            // A missing or blank PatientID passes; only a present value that fails to parse as an
            // integer, or that differs, gives record_identity_mismatch.
            var returnedPatientId = root["PatientID", "http://www.altatec.com/emisopen/MedicalRecord"]?.InnerText;
            if (!string.IsNullOrWhiteSpace(returnedPatientId) &&
                (!int.TryParse(returnedPatientId, NumberStyles.Integer, CultureInfo.InvariantCulture, out var parsedPatientId) ||
                 parsedPatientId != expectedPatientId))
            {
                reason = "record_identity_mismatch";
                return false;
            }

            reason = "clinical_record_loaded";
            return true;
        }
        catch (XmlException)
        {
            // Malformed XML, or a DOCTYPE, which is prohibited, ends here with reason still
            // medical_record_invalid.
            return false;
        }
    }
}
