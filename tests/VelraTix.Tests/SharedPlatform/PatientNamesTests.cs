using VelraTix.SharedPlatformLibrary.PatientIdentity;

namespace VelraTix.Tests.SharedPlatform;

public class PatientNamesTests
{
    [Theory]
    // NHS numbers decide when both sides give one, whatever the names say.
    [InlineData("943 476 5919", "Lee", "9434765919", "Smith", false)]
    [InlineData("9434765919", "Lee", "4010232137", "Lee", true)]
    // Otherwise surname and first forename decide; a blank proves nothing.
    [InlineData(null, "Lee", null, "LEE", false)]
    [InlineData(null, "Lee", null, "Smith", true)]
    [InlineData(null, "", null, "Smith", false)]
    public void Names_another_patient(string? nhsA, string surnameA, string? nhsB, string surnameB, bool expected)
        => Assert.Equal(expected, PatientNameMatch.NamesAnotherPatient(new PatientNames(nhsA, surnameA, "Ann Marie"), new PatientNames(nhsB, surnameB, "Ann")));

    [Fact]
    public void Dates_of_birth_differ_only_when_both_are_given()
    {
        var dob = PatientNameMatch.ParseDateOfBirth("05/03/1980");
        Assert.Equal(new DateOnly(1980, 3, 5), dob);
        Assert.Equal(dob, PatientNameMatch.ParseDateOfBirth("1980-03-05"));
        Assert.Equal(dob, PatientNameMatch.ParseDateOfBirth("1980-03-05T00:00:00+01:00"));
        Assert.Null(PatientNameMatch.ParseDateOfBirth("March 1980"));
        Assert.True(PatientNameMatch.NamesAnotherPatient(new PatientNames(null, "Lee", null, dob), new PatientNames(null, "Lee", null, new DateOnly(1981, 3, 5))));
        Assert.False(PatientNameMatch.NamesAnotherPatient(new PatientNames(null, "Lee", null, dob), new PatientNames(null, "Lee")));
    }
}
