/*
 * Declares an event and a Publish method that takes the same argument type the event's handlers
 * receive.
 */
using System;
using VelraTix.Core.Common;
using VelraTix.Core.Models.Ehr;
using VelraTix.Altatec.Entities;

namespace VelraTix.Altatec.Contracts;

public interface IAltatecEventsNotifier
{
    event EventHandler<AltatecEventsRetrievedEventArgs>? EventsRetrieved;
    void Publish(AltatecEventsRetrievedEventArgs args);
}
