/*
 * Checks the shape of a pending-queue JSON object before deserializing it, returning null instead
 * of throwing when the shape is wrong. Subclasses only choose which array property is checked,
 * "messages" or "requests".
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace VelraTix.Core.Models.Broker;

/// <summary>
/// Accepts an object whose queue array holds only objects; anything else reads as null.
/// </summary>
public abstract class PendingQueueJsonConverter<T> : JsonConverter<T> where T : class
{
    protected abstract string ArrayProperty { get; }

    public override T? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Parsing the whole value moves the reader past it, even when null is returned.
        using var doc = JsonDocument.ParseValue(ref reader);
        var root = doc.RootElement;
        if (root.ValueKind != JsonValueKind.Object || !root.TryGetProperty(ArrayProperty, out var arr) ||
            arr.ValueKind != JsonValueKind.Array)
            return null;

        // A root array, a missing property, or an item such as {"messages":[1]} each gives null;
        // an empty array passes.
        foreach (var item in arr.EnumerateArray())
        {
            if (item.ValueKind != JsonValueKind.Object)
                return null;
        }

        try
        {
            // Binds from the already-parsed root with the caller's options; a member type mismatch
            // also yields null.
            return JsonSerializer.Deserialize<T>(root, options);
        }
        catch (JsonException)
        {
            return null;
        }
    }

    public override void Write(Utf8JsonWriter writer, T value, JsonSerializerOptions options) =>
        JsonSerializer.Serialize(writer, value, options);
}

public sealed class PendingMessagesJsonConverter : PendingQueueJsonConverter<PendingMessagesResponse>
{
    protected override string ArrayProperty => "messages";
}

public sealed class PendingFilebacksJsonConverter : PendingQueueJsonConverter<PendingFileBacksResponse>
{
    protected override string ArrayProperty => "requests";
}
