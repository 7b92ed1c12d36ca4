using Altatec.Common.PatientAPI.EomSlotsForSession;
using Altatec.MessageFramework.Xml;

namespace VelraTix.Tests.Schemas;

/// <summary>
/// 013's EmfXMLSerializer on a small schema type: write, read back, and the root-name fallback.
/// </summary>
public class EmfXmlSerializerTests
{
    [Fact]
    public void Small_type_round_trips_through_ToXml_and_FromXml()
    {
        var type = new TypeStruct { TypeID = "5", Description = "Routine & urgent" };

        string xml = EmfXMLSerializer.ToXml(type, typeof(TypeStruct));
        var back = (TypeStruct)EmfXMLSerializer.FromXml(xml, typeof(TypeStruct));

        Assert.Equal("5", back.TypeID);
        Assert.Equal("Routine & urgent", back.Description);
        Assert.Equal(xml, back.Xml);
    }

    [Fact]
    public void FromXml_reads_a_document_whose_root_name_differs_from_the_type()
    {
        var back = (TypeStruct)EmfXMLSerializer.FromXml("<Type><TypeID>9</TypeID><Description>Telephone</Description></Type>", typeof(TypeStruct));

        Assert.Equal("9", back.TypeID);
        Assert.Equal("Telephone", back.Description);
    }
}
