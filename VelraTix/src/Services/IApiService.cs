/*
 * Extends the core API service contract with a current organization and events reporting instance
 * changes and service errors.
 */
using VelraTix.Core.Interfaces;
using VelraTix.Models;
using VelraTix.Models.MidaTo;
using System;
namespace VelraTix.Services
{
    public interface IApiService:VelraTix.Core.Interfaces.IApiService
    {
        Organization CurrentOrganization { get; }
        event EventHandler<InstanceChangedEventArgs> InstanceChanged;
        event EventHandler<ServiceErrorEventArgs> ServiceError;
    }
}
