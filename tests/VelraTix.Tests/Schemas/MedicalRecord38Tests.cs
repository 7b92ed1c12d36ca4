using System.Globalization;
using System.Xml.Linq;
using Altatec.PatientAPI.Common.XMLVallarelMedicalRecord38;

namespace VelraTix.Tests.Schemas;

/// <summary>
/// The MR38 record 017's AltatecApiService files back through COM FileRecord: built the way it builds
/// it, written with .Xml and read back with FromXml.
/// </summary>
public class MedicalRecord38Tests
{
    private const string Ns = "http://www.altatec.com/emisopen/MedicalRecord";

    [Fact]
    public void Consultation_with_coded_event_and_problem_link_round_trips()
    {
        var codedEvent = new EventType
        {
            RefID = "ev-1",
            GUID = "6f1c0b1e-0000-4000-8000-000000000001",
            AssignedDate = "18/12/2026",
            AuthorID = new IdentType { RefID = "7" },
            OriginalAuthor = new AuthorType { User = new IdentType { RefID = "7" }, SystemDate = "18/12/2026 10:15:00" },
            Code = new StringCodeType { Scheme = StringCodeTypeScheme.SNOMED_CT, Value = "38341003", Term = "Hypertensive disorder" },
            TermID = new StringCodeType { Scheme = StringCodeTypeScheme.SNOMED_CT, Value = "38341003", Term = "Hypertensive disorder" },
            DisplayTerm = "Hypertensive disorder",
            ProblemLinkList = new LinkTypeCollection
            {
                new LinkType { Target = new IdentType { GUID = "6f1c0b1e-0000-4000-8000-0000000000aa", FileStatus = "0" }, LinkType1 = LinkTypeLinkType.Problem }
            },
            EventType1 = EventTypeEventType.Normal
        };
        var element = new ElementListTypeConsultationElement { Header = new IntegerCodeType { Term = "Problem" }, DisplayOrder = 1 };
        element.Item_Set_Event(codedEvent);

        var consultation = new ConsultationType
        {
            AssignedDate = "18/12/2026 10:15:00",
            DatePart = 4,
            GUID = "6f1c0b1e-0000-4000-8000-0000000000c1",
            UserID = new IdentType { RefID = "7" },
            LocationID = new IdentType { RefID = "3" },
            ElementList = ElementListTypeConsultationElementCollection.FromArray([element])
        };
        var record = new MedicalRecordType
        {
            PatientID = "501",
            ConsultationList = ConsultationTypeCollection.FromArray([consultation]),
            PeopleList = PersonTypeCollection.FromArray([new PersonType { GUID = "user-guid", RefID = "7" }]),
            LocationList = LocationTypeCollection.FromArray([new LocationType { RefID = "3", LocationName = "Test Surgery", LocationTypeID = new IdentType { RefID = "3" } }]),
            LocationTypeList = TypeOfLocationTypeCollection.FromArray([new TypeOfLocationType { RefID = "3", Description = "Main" }])
        };

        string xml = record.Xml;

        XElement root = XDocument.Parse(xml).Root!;
        Assert.Equal(XName.Get("MedicalRecord", Ns), root.Name);
        Assert.Equal("SNOMED_CT", root.Descendants(XName.Get("Scheme", Ns)).First().Value);

        MedicalRecordType back = MedicalRecordType.FromXml(xml);
        Assert.Equal("501", back.PatientID);
        ConsultationType c = back.ConsultationList[0];
        Assert.Equal("6f1c0b1e-0000-4000-8000-0000000000c1", c.GUID);
        EventType ev = c.ElementList[0].Item_GetAs_Event;
        Assert.Equal(StringCodeTypeScheme.SNOMED_CT, ev.Code.Scheme);
        Assert.Equal("38341003", ev.Code.Value);
        Assert.Equal(EventTypeEventType.Normal, ev.EventType1);
        Assert.Equal(LinkTypeLinkType.Problem, ev.ProblemLinkList[0].LinkType1);
        Assert.Equal("6f1c0b1e-0000-4000-8000-0000000000aa", ev.ProblemLinkList[0].Target.GUID);
        Assert.Equal(xml, back.Xml);
    }

    [Fact]
    public void GetXPath_on_an_empty_list_creates_the_items_up_to_the_position_asked_for()
    {
        var record = new MedicalRecordType();

        var third = record.GetXPath("ConsultationList[2]");

        Assert.Equal(3, record.ConsultationList.Count);
        Assert.Same(record.ConsultationList[2], third);
    }

    [Fact]
    public void A_fractional_value_set_by_name_keeps_its_value_on_a_comma_decimal_machine()
    {
        var machine = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            var numeric = new NumericValueType();
            var medication = new MedicationType();

            Assert.True(numeric.SetChildValue("Value", "5.4"));
            Assert.True(medication.SetChildValue("Quantity", "2.5"));

            Assert.Equal(5.4, numeric.Value);
            Assert.Equal(2.5f, medication.Quantity);
        }
        finally
        {
            CultureInfo.CurrentCulture = machine;
        }
    }
}
