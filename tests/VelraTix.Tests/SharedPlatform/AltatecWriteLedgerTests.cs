using System.Text.Json;
using VelraTix.SharedPlatformLibrary.VelraTixView;

namespace VelraTix.Tests.SharedPlatform;

public class AltatecWriteLedgerTests
{
    private static readonly DateTime Now = new(2026, 1, 1, 9, 0, 0, DateTimeKind.Utc);

    [Fact]
    public async Task A_keyed_write_is_claimed_once_and_a_repeat_gets_the_first_answer()
    {
        var ledger = new AltatecWriteLedger();
        Assert.Equal(AltatecWriteClaim.Owner, ledger.Claim("k1", Now, out var first));
        Assert.Equal(AltatecWriteClaim.Repeat, ledger.Claim("k1", Now, out var repeat));
        Assert.False(repeat.IsCompleted);

        var ack = new AltatecWriteAck(true, BridgeAckCode.Ok, "filed", null, 120, 43);
        ledger.Complete("k1", ack);

        Assert.Same(ack, await first);
        Assert.Same(ack, await repeat);
        Assert.Equal(AltatecWriteClaim.Repeat, ledger.Claim("k1", Now, out _));
    }

    [Fact]
    public void An_unconfirmed_or_released_write_frees_its_key()
    {
        var ledger = new AltatecWriteLedger();
        ledger.Claim("k1", Now, out _);
        using var notFiled = JsonDocument.Parse("""{"Outcome":2}""");
        ledger.Complete("k1", new AltatecWriteAck(true, BridgeAckCode.Ok, "", notFiled.RootElement.Clone(), null, 43));
        Assert.Equal(AltatecWriteClaim.Owner, ledger.Claim("k1", Now, out _));

        ledger.Release("k1", new AltatecWriteAck(false, BridgeAckCode.Timeout, "timeout", null, null, 43));
        Assert.Equal(AltatecWriteClaim.Owner, ledger.Claim("k1", Now, out _));
    }

    [Fact]
    public void Unkeyed_writes_are_not_deduplicated_and_keys_are_scoped()
    {
        var ledger = new AltatecWriteLedger();
        Assert.Equal(AltatecWriteClaim.Unkeyed, ledger.Claim(" ", Now, out var unkeyed));
        Assert.True(unkeyed.IsFaulted);
        Assert.Equal("POST|-|k1", AltatecWriteLedger.ScopedKey(" post ", null, "k1"));
        Assert.Null(AltatecWriteLedger.ScopedKey("post", 1, ""));
    }
}
