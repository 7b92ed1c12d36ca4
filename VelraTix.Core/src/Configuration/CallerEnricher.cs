/*
 * Serilog enricher that walks up the call stack from frame 3, skipping frames with no declaring
 * type or whose type name starts with Serilog or Microsoft.Extensions.Logging. It adds the first
 * remaining frame as a Caller property in TypeName::MethodName form; if the walk runs off the
 * stack, no property is added.
 */
using System.Diagnostics;
using Serilog.Core;
using Serilog.Events;

namespace VelraTix.Core.Configuration;

public class CallerEnricher : ILogEventEnricher
{
    public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
    {
        var skipFrames = 3; // skip Serilog, ILogger, and this enricher frames

        while (true)
        {
            var method = new StackFrame(skipFrames, false).GetMethod();
            if (method is null) break;

            var type = method.DeclaringType;
            if (type != null && !type.FullName!.StartsWith("Serilog") &&
                !type.FullName.StartsWith("Microsoft.Extensions.Logging"))
            {
                var caller = $"{type.Name}::{method.Name}";
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("Caller", caller));
                break;
            }

            skipFrames++;
        }
    }
}
