using System.Text.Json;
using VelraTix.Core.ProactiveCare;

namespace VelraTix.Tests.Core;

public class AltatecAppointmentBookParserTests
{
    private const string SessionsXml = """
        <AppointmentSessions>
          <AppointmentSession>
            <DBID>11</DBID>
            <Name>Morning surgery</Name>
            <Date>03/04/2024</Date>
            <StartTime>09:00</StartTime>
            <EndTime>12:00</EndTime>
            <Site><Name>Main Street</Name></Site>
            <Holder><DBID>5</DBID><Title>Dr</Title><FirstNames>Ann</FirstNames><LastName>Lee</LastName></Holder>
          </AppointmentSession>
          <AppointmentSession>
            <Name>No id</Name>
            <Date>03/04/2024</Date>
          </AppointmentSession>
        </AppointmentSessions>
        """;

    private const string SlotsXml = """
        <Slots>
          <Slot>
            <DBID>1</DBID>
            <StartTime>09:00</StartTime>
            <SlotLength>10</SlotLength>
            <Type><Description>Routine</Description></Type>
            <Status>Booked</Status>
            <Patient><DBID>99</DBID><Name>Never kept</Name></Patient>
          </Slot>
          <Slot>
            <DBID>2</DBID>
            <StartTime>09:10</StartTime>
            <SlotLength>ten</SlotLength>
          </Slot>
        </Slots>
        """;

    [Fact]
    public void Parses_sessions_and_slots_into_an_upload()
    {
        var session = Assert.Single(AltatecAppointmentBookParser.ParseSessions(SessionsXml));
        Assert.Equal(11, session.Id);
        Assert.Equal("2024-04-03", session.Date);
        Assert.Equal("Main Street", session.Site);
        Assert.Equal("09:00", session.StartTime);
        Assert.Equal("Dr Ann Lee", Assert.Single(session.Holders).Name);

        var slots = AltatecAppointmentBookParser.ParseSlots(SlotsXml);
        Assert.Equal(2, slots.Count);
        Assert.Equal("99", slots[0].PatientKey);
        Assert.Equal(10, slots[0].Length);
        Assert.Equal("Routine", slots[0].Type);
        Assert.Null(slots[1].PatientKey);
        Assert.Equal(0, slots[1].Length);

        var upload = new AltatecAppointmentBookUpload("A12345", "123", "claim", "2024-04-03", "2024-04-03", 1, 0,
            new[] { session.WithSlots(slots) });
        Assert.Equal(1, upload.BookedSlots);

        var json = JsonDocument.Parse(upload.ToJson()).RootElement;
        Assert.Equal("A12345", json.GetProperty("ods_code").GetString());
        Assert.Equal(2, json.GetProperty("sessions")[0].GetProperty("slots").GetArrayLength());
        Assert.DoesNotContain("Never kept", upload.ToJson());
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("<AppointmentSessions><AppointmentSession>")]
    public void A_missing_or_malformed_document_gives_no_rows(string xml)
    {
        Assert.Empty(AltatecAppointmentBookParser.ParseSessions(xml));
        Assert.Empty(AltatecAppointmentBookParser.ParseSlots(xml));
    }

    [Fact]
    public void A_session_without_a_readable_date_is_skipped()
    {
        const string xml = "<Sessions><Session><DBID>4</DBID><Date>someday</Date></Session></Sessions>";
        Assert.Empty(AltatecAppointmentBookParser.ParseSessions(xml));
    }
}
