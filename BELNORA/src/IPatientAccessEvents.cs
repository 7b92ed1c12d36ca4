namespace BELNORA
{
    using System.Runtime.InteropServices;

    // Source (event) interface of PatientAccessClass. Its IID is the one
    // IPatientAccessEvents_EventProvider.Init looks up on the connection-point container.
    [ComImport, Guid("DC219F44-77A9-4BCB-8B27-6E3226F33A62")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IPatientAccessEvents
    {
    }

    // Managed event view of IPatientAccessEvents; the runtime routes it through the event provider.
    [ComEventInterface(typeof(IPatientAccessEvents), typeof(IPatientAccessEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IPatientAccessEvents_Event
    {
    }

    internal sealed partial class IPatientAccessEvents_EventProvider
    {
        ~IPatientAccessEvents_EventProvider()
        {
            ReleaseConnectionPoint();
        }

        // The finalizer's work, also run by Dispose: unadvise every sink and release the connection point.
        private void ReleaseConnectionPoint()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IPatientAccessEvents_SinkHelper sink in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                    }
                    m_aEventSinkHelpers.Clear();
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
