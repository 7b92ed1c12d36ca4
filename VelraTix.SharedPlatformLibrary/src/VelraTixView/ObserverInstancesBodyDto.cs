/*
 * Wraps the instance list in an object so it serializes under a single Instances property.
 */
using System.Collections.Generic;

namespace VelraTix.SharedPlatformLibrary.VelraTixView;

internal record ObserverInstancesBodyDto(IReadOnlyList<ObserverInstanceDto> Instances);
