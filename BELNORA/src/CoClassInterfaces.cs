namespace BELNORA
{
    using System.Runtime.InteropServices;

    // Coclass interfaces: the names the *Class projections implement. Each is the class's default
    // interface under the coclass's name, so `new X()` on the interface creates the COM class.

    [ComImport, Guid("368971D3-6144-488F-94E9-D2AE084E9802"), CoClass(typeof(PatientAccessClass))]
    public interface PatientAccess : IPatientAccess, IPatientAccessEvents_Event
    {
    }

    [ComImport, Guid("E49A1EC1-D704-467B-8DAD-99AA6BE2CE17"), CoClass(typeof(PatientAPIPrivoFenV2_3Class))]
    public interface PatientAPIPrivoFenV2_3 : IPatientAccessPrivoFenV2_3
    {
    }

    [ComImport, Guid("5DA607CA-8533-44AB-81F6-860F421E6378"), CoClass(typeof(PatientAccessPrivoFenV3_2Class))]
    public interface PatientAccessPrivoFenV3_2 : IPatientAccessPrivoFenV3_2
    {
    }

    [ComImport, Guid("83BA9B9F-8910-48C2-B9DD-57C26E481C9C"), CoClass(typeof(PatientAccessPrivoFenV4_0Class))]
    public interface PatientAccessPrivoFenV4_0 : IPatientAccessPrivoFenV4_0
    {
    }

    [ComImport, Guid("B0480DEF-5E16-45EF-A752-6205078103D4"), CoClass(typeof(PatientAccessPrivoFenV4_1Class))]
    public interface PatientAccessPrivoFenV4_1 : IPatientAccessPrivoFenV4_1
    {
    }

    [ComImport, Guid("249D15D2-4F7F-44A7-831A-FA84830DCD06"), CoClass(typeof(PatientAccessPrivoFenV4_2Class))]
    public interface PatientAccessPrivoFenV4_2 : IPatientAccessPrivoFenV4_2
    {
    }

    [ComImport, Guid("27B40523-AD7B-44E6-BE7D-9B92A2BE294B"), CoClass(typeof(PatientAccessPrivoFenV4_3Class))]
    public interface PatientAccessPrivoFenV4_3 : IPatientAccessPrivoFenV4_3
    {
    }

    [ComImport, Guid("70379194-650D-478F-B872-3D3F20FC42DB"), CoClass(typeof(PatientAccess_20100519Class))]
    public interface PatientAccess_20100519 : IPatientAccess_20100519
    {
    }
}
