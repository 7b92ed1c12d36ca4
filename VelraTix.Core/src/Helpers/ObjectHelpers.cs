using System.Collections.Concurrent;
using MessagePack;
using MessagePack.Resolvers;

namespace VelraTix.Core.Helpers;

/// <summary>
/// Helper methods for various C# objects.
/// </summary>
public static class ObjectHelpers
{
  /// <summary>
  /// The contractless resolver lets types without MessagePack attributes round-trip.
  /// </summary>
  static readonly MessagePackSerializerOptions ContractlessOptions =
    MessagePackSerializerOptions.Standard.WithResolver(ContractlessStandardResolver.Instance);

  /// <summary>
  /// Returns a deep clone of an object by serializing it with MessagePack.
  /// </summary>
  /// <param name="obj">Object to clone.</param>
  /// <returns>Deep clone of the object.</returns>
  public static T DeepClone<T>(this T obj)
  {
    var bytes = MessagePackSerializer.Serialize(obj, ContractlessOptions);
    return MessagePackSerializer.Deserialize<T>(bytes, ContractlessOptions);
  }
}
