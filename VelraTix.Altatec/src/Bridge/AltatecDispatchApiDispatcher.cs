/*
 * Calls members of IAltatecDispatchApi chosen by a name string, binding a dictionary of argument
 * values to the method's parameters by name through reflection. ResolveMethod picks the
 * MethodInfo. InvokeAsync then builds the argument array, invokes the method on the held API
 * instance, awaits the returned task, and reads Result, IsSuccess, Value and Error from it by
 * property name. Every failure, from an unknown name to a faulted task, comes back as a failed
 * Result of object instead of a thrown exception.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using System.Threading;
using System.Threading.Tasks;
using VelraTix.Core.Common;

namespace VelraTix.Altatec.Bridge;

/// <summary>
/// Calls IAltatecDispatchApi members by name with loosely typed arguments, and folds every outcome,
/// including thrown exceptions, into a Result of object.
/// </summary>
public sealed class AltatecDispatchApiDispatcher
{
    private readonly IAltatecDispatchApi _api;

    public AltatecDispatchApiDispatcher(IAltatecDispatchApi api)
    {
        _api = api;
    }

    /// <summary>
    /// Generic method invoker that accepts a method name and resolves it to the corresponding API method.
    /// Usage: await dispatcher.InvokeAsync("Logon", new() { ["loginID"] = "123", ["userName"] = "user", ["password"] = "pass" })
    /// </summary>
    public async Task<Result<object>> InvokeAsync(string methodName, Dictionary<string, object>? parameters = null, CancellationToken ct = default)
    {
        try
        {
            // With only one method of that name, it is returned without looking at the dictionary,
            // so a missing argument only shows up in the loop below.
            var method = ResolveMethod(methodName, parameters);
            if (method == null)
                return Result<object>.Fail($"Method '{methodName}' not found on IAltatecDispatchApi or no overload matches the supplied parameters");

            var paramInfos = method.GetParameters();
            var args = new object?[paramInfos.Length];

            // Map supplied parameters to method parameters by name
            for (int i = 0; i < paramInfos.Length; i++)
            {
                var paramInfo = paramInfos[i];

                // Skip CancellationToken parameters - use provided ct
                if (paramInfo.ParameterType == typeof(CancellationToken))
                {
                    args[i] = ct;
                    continue;
                }

                // Keys are matched with the dictionary's own comparer; with the default comparer
                // that means exact case, so SwapPatient needs "PatientId" and not "patientId".
                // Keys that match no parameter are ignored.
                if (parameters != null && parameters.TryGetValue(paramInfo.Name ?? "", out var paramValue))
                {
                    // A string "123" becomes the int 123. A string that does not parse, a null for
                    // an int, or a value that is neither IConvertible nor already of the target
                    // type throws, and the general catch below reports it.
                    args[i] = Convert.ChangeType(paramValue, paramInfo.ParameterType);
                }
                else if (paramInfo.HasDefaultValue)
                {
                    args[i] = paramInfo.DefaultValue;
                }
                else
                {
                    return Result<object>.Fail($"Required parameter '{paramInfo.Name}' not provided for method '{methodName}'");
                }
            }

            // Invoke the method
            var taskResult = method.Invoke(_api, args);

            // A return value that is not a Task falls through to the "Unable to extract result"
            // failure.
            if (taskResult is Task task)
            {
                // Awaiting a faulted task rethrows its own exception unwrapped, so it reaches the
                // general catch, not the TargetInvocationException one.
                await task.ConfigureAwait(false);

                // Extract the Result value from Task<Result<T>>
                var resultProperty = task.GetType().GetProperty("Result");
                if (resultProperty != null)
                {
                    var resultValue = resultProperty.GetValue(task);
                    if (resultValue != null)
                    {
                        // Check if it's a Result<T>
                        var resultType = resultValue.GetType();
                        var isSuccessProp = resultType.GetProperty("IsSuccess");
                        var valueProp = resultType.GetProperty("Value");
                        var errorProp = resultType.GetProperty("Error");

                        // Any returned object that exposes these three property names is treated
                        // as a Result; otherwise the call fails with the extraction message, even
                        // though the method has already run.
                        if (isSuccessProp != null && valueProp != null && errorProp != null)
                        {
                            var isSuccess = (bool)(isSuccessProp.GetValue(resultValue) ?? false);
                            if (isSuccess)
                            {
                                // A successful Result whose Value is null is reported with a fresh
                                // object, so success never hands null to the caller.
                                var value = valueProp.GetValue(resultValue) ?? new object();
                                return Result<object>.Ok(value);
                            }
                            else
                            {
                                var error = errorProp.GetValue(resultValue)?.ToString() ?? "Unknown error";
                                return Result<object>.Fail(error);
                            }
                        }
                    }
                }
            }

            return Result<object>.Fail($"Unable to extract result from method '{methodName}'");
        }
        catch (TargetInvocationException ex) when (ex.InnerException != null)
        {
            return Result<object>.Fail($"Error invoking method '{methodName}': {ex.InnerException.Message}");
        }
        catch (Exception ex)
        {
            return Result<object>.Fail($"Error invoking method '{methodName}': {ex.Message}");
        }
    }

    /// <summary>
    /// Resolves a method by name, handling overloads by matching parameter count and types
    /// </summary>
    private MethodInfo? ResolveMethod(string methodName, Dictionary<string, object>? parameters)
    {
        var methods = typeof(IAltatecDispatchApi)
            .GetMethods(BindingFlags.Public | BindingFlags.Instance)
            .Where(m => m.Name == methodName)
            .ToArray();

        if (methods.Length == 0)
            return null;

        if (methods.Length == 1)
            return methods[0];

        // Handle overloads: match by best parameter signature
        MethodInfo? bestMatch = null;
        // Because the score starts below zero, an overload matched with zero supplied keys can
        // still win.
        int bestScore = -1;

        // Each overload scores one point for every non-token parameter found in the dictionary,
        // and is rejected if any parameter without a default is absent. The strict comparison
        // keeps the earlier overload on a tie. For example, with keys a and b, F(a) scores 1 and
        // F(a, b) scores 2, so F(a, b) is chosen.
        foreach (var method in methods)
        {
            var paramInfos = method.GetParameters();
            var matchScore = 0;

            // Check if all supplied parameters match this overload
            bool allParametersMatch = true;
            foreach (var paramInfo in paramInfos)
            {
                if (paramInfo.ParameterType == typeof(CancellationToken))
                    continue; // CancellationToken always matches

                if (parameters != null && parameters.ContainsKey(paramInfo.Name ?? ""))
                {
                    matchScore++;
                }
                else if (!paramInfo.HasDefaultValue)
                {
                    allParametersMatch = false;
                    break;
                }
            }

            if (allParametersMatch && matchScore > bestScore)
            {
                bestScore = matchScore;
                bestMatch = method;
            }
        }

        return bestMatch;
    }
}
