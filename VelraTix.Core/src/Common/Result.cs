/*
 * Carries either a success value or a ResultError, so operations can report failure without
 * throwing. Map and Bind run the next step only on success; on failure they pass the same Error
 * along unchanged. The private constructors mean instances come only from Ok or Fail. The
 * extension methods let the same chaining continue directly on a Task of a Result, awaiting it
 * first.
 */
namespace VelraTix.Core.Common;

public readonly struct Unit
{
    public static readonly Unit Value = new();
}

public sealed class Result<T>
{
    public bool IsSuccess { get; }
    public bool IsFailure => !IsSuccess;

    public T? Value { get; }
    public ResultError? Error { get; }

    private Result(T value)
    {
        IsSuccess = true;
        Value = value;
    }

    private Result(ResultError error)
    {
        IsSuccess = false;
        Error = error;
    }

    public static Result<T> Ok(T value) => new(value);
    public static Result<T> Fail(ResultError error) => new(error);
    public static Result<T> Fail(string error) => new(new GenericError(error));
    /// <summary>
    /// Declared on the generic class but always returns Result&lt;Unit&gt;, so
    /// Result&lt;int&gt;.Ok() and Result&lt;string&gt;.Ok() give the same kind of value-less
    /// success.
    /// </summary>
    public static Result<Unit> Ok() => Result<Unit>.Ok(Unit.Value);

    /// <summary>
    /// Map wraps whatever transform returns in Ok, while Bind hands back the Result that next
    /// produces, so only Bind lets a later step turn success into failure; exceptions thrown by
    /// either delegate are not caught.
    /// </summary>
    public Result<TNext> Map<TNext>(Func<T, TNext> transform) =>
        IsSuccess ? Result<TNext>.Ok(transform(Value!)) : Result<TNext>.Fail(Error!);

    public Result<TNext> Bind<TNext>(Func<T, Result<TNext>> next) =>
        IsSuccess ? next(Value!) : Result<TNext>.Fail(Error!);

    public async Task<Result<TNext>> MapAsync<TNext>(Func<T, Task<TNext>> transform) =>
        IsSuccess
            ? Result<TNext>.Ok(await transform(Value!))
            : Result<TNext>.Fail(Error!);

    public async Task<Result<TNext>> BindAsync<TNext>(Func<T, Task<Result<TNext>>> next) =>
        IsSuccess
            ? await next(Value!)
            : Result<TNext>.Fail(Error!);
}

public static class ResultExtensions
{
    public static async Task<Result<TNext>> Map<T, TNext>(
        this Task<Result<T>> resultTask,
        Func<T, TNext> transform)
    {
        var result = await resultTask;
        return result.Map(transform);
    }

    public static async Task<Result<TNext>> Bind<T, TNext>(
        this Task<Result<T>> resultTask,
        Func<T, Result<TNext>> next)
    {
        var result = await resultTask;
        return result.Bind(next);
    }

    public static async Task<Result<TNext>> BindAsync<T, TNext>(
        this Task<Result<T>> resultTask,
        Func<T, Task<Result<TNext>>> next)
    {
        var result = await resultTask;
        return result.IsSuccess
            ? await next(result.Value!)
            : Result<TNext>.Fail(result.Error!);
    }

    public static async Task<Result<TNext>> MapAsync<T, TNext>(
        this Task<Result<T>> resultTask,
        Func<T, Task<TNext>> transform)
    {
        var result = await resultTask;
        return result.IsSuccess
            ? Result<TNext>.Ok(await transform(result.Value!))
            : Result<TNext>.Fail(result.Error!);
    }
}
