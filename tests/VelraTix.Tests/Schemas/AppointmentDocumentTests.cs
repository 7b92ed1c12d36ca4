using System.Xml;
using Altatec.Common.PatientAPI.AppointmentSessions;
using Altatec.Common.PatientAPI.EomSlotsForSession;

namespace VelraTix.Tests.Schemas;

/// <summary>
/// Appointment-session and slot documents as Altatec returns them, parsed into their schema classes.
/// </summary>
public class AppointmentDocumentTests
{
    private const string SessionsXml =
        "<AppointmentSessionList xmlns=\"http://www.altatec.com/emisopen/MedicalRecord\">" +
        "<AppointmentSession><DBID>41</DBID><Description>Morning surgery</Description><Date>18/12/2026</Date>" +
        "<StartTime>08:30</StartTime><EndTime>12:00</EndTime>" +
        "<Site><DBID>2</DBID><Name>Main site</Name></Site>" +
        "<Holder><DBID>7</DBID></Holder>" +
        "<Slots><TypeID>5</TypeID><Description>Routine</Description><Total>12</Total><Booked>9</Booked><Blocked>1</Blocked><Embargoed>0</Embargoed><Available>2</Available></Slots>" +
        "</AppointmentSession>" +
        "<AppointmentSession><DBID>42</DBID><Description>Afternoon surgery</Description></AppointmentSession>" +
        "</AppointmentSessionList>";

    [Fact]
    public void Appointment_sessions_document_parses_into_sessions_sites_and_slot_counts()
    {
        AppointmentSessionList list = AppointmentSessionList.FromXml(SessionsXml);

        Assert.Equal(2, list.AppointmentSession.Count);
        AppointmentSessionStruct first = list.AppointmentSession[0];
        Assert.Equal(41, first.DBID);
        Assert.Equal("Morning surgery", first.Description);
        Assert.Equal("Main site", first.Site.Name);
        Assert.Single(first.Holder);
        SlotsStruct slots = first.Slots[0];
        Assert.Equal("5", slots.TypeID);
        Assert.Equal(12, slots.Total);
        Assert.Equal(2, slots.Available);
        Assert.Same(first, first.Site.GetParent());
        Assert.False(list.AppointmentSession[1].Site_IsDefined);
    }

    [Fact]
    public void Slot_list_document_parses_into_slots_with_type_and_patient()
    {
        const string xml =
            "<SlotList><Slot><DBID>900</DBID><StartTime>09:10</StartTime><Duration>10</Duration>" +
            "<Type><TypeID>5</TypeID><Description>Routine</Description></Type>" +
            "<PatientList><Patient/></PatientList></Slot>" +
            "<Slot><DBID>901</DBID><StartTime>09:20</StartTime><Duration>10</Duration></Slot></SlotList>";

        SlotListStruct list = SlotListStruct.FromXml(xml);

        Assert.Equal(2, list.Slot.Count);
        Assert.Equal(900, list.Slot[0].DBID);
        Assert.Equal("Routine", list.Slot[0].Type.Description);
        Assert.NotNull(list.Slot[0].PatientList);
        Assert.Equal("09:20", list.Slot[1].StartTime);
        Assert.Null(list.Slot[1].Type);
    }

    [Fact]
    public void Malformed_sessions_document_fails_with_the_serializer_error_naming_the_position()
    {
        string truncated = SessionsXml.Substring(0, SessionsXml.IndexOf("</AppointmentSession>", StringComparison.Ordinal));

        var ex = Assert.Throws<InvalidOperationException>(() => AppointmentSessionList.FromXml(truncated));

        Assert.IsType<XmlException>(ex.InnerException);
        Assert.Contains("error in XML document", ex.Message);
    }
}
