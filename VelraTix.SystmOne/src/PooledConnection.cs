namespace VelraTix.SystmOne;

/// <summary>
/// Represents a connection that has been rented from the pool.
/// Use this to ensure connections are properly returned.
/// </summary>
public sealed class PooledConnection : IAsyncDisposable
{
   private readonly S1ConnectionPool _pool;
   /// <summary>
   /// This is 0 until returned and 1 afterwards.
   /// </summary>
   private int _isReturned;

   internal PooledConnection(S1Connection connection, S1ConnectionPool pool)
   {
      Connection = connection;
      _pool = pool;
   }

   /// <summary>
   /// The underlying SystmOne connection.
   /// </summary>
   public S1Connection Connection { get; }

   /// <summary>
   /// Returns the connection to the pool when disposed.
   /// </summary>
   public async ValueTask DisposeAsync()
   {
      // Only the first dispose returns the connection; repeated or concurrent calls see 1 and do
      // nothing.
      if (Interlocked.Exchange(ref _isReturned, 1) == 0)
      {
         await _pool.ReturnConnectionAsync(Connection);
      }
   }
}
