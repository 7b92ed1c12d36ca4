using VelraTix.SharedPlatformLibrary;

namespace VelraTix.Tests.SharedPlatform;

[Collection(nameof(WorkstationIdentityChallengeRegistry))]
public class WorkstationIdentityChallengeRegistryTests : IDisposable
{
    private static readonly DateTimeOffset Now = new(2026, 1, 1, 9, 0, 0, TimeSpan.Zero);
    private readonly WorkstationIdentityChallengeRegistry.ChallengeDeliveryHandler _handler = p => p.TargetHostSessionId == "host-a";

    public WorkstationIdentityChallengeRegistryTests()
    {
        WorkstationIdentityChallengeRegistry.ClearForTests();
        WorkstationIdentityChallengeRegistry.Published += _handler;
    }

    public void Dispose()
    {
        WorkstationIdentityChallengeRegistry.Published -= _handler;
        WorkstationIdentityChallengeRegistry.ClearForTests();
    }

    [Fact]
    public void A_published_challenge_is_answered_once_by_its_own_host()
    {
        Assert.Equal(WorkstationIdentityChallengeRegistry.PublishResult.Delivered,
            WorkstationIdentityChallengeRegistry.Publish("req-1", "host-a", "chal-1", Now));
        Assert.False(WorkstationIdentityChallengeRegistry.TryConsume("chal-1", "host-b", Now));
        Assert.True(WorkstationIdentityChallengeRegistry.TryConsume("chal-1", "host-a", Now));
        Assert.False(WorkstationIdentityChallengeRegistry.TryConsume("chal-1", "host-a", Now));
        Assert.Equal(WorkstationIdentityChallengeRegistry.PublishResult.AlreadyDelivered,
            WorkstationIdentityChallengeRegistry.Publish("req-1", "host-a", "chal-1", Now));
    }

    [Fact]
    public void Unknown_expired_or_undelivered_challenges_are_refused()
    {
        Assert.False(WorkstationIdentityChallengeRegistry.TryConsume("never-published", "host-a", Now));

        Assert.Equal(WorkstationIdentityChallengeRegistry.PublishResult.Undelivered,
            WorkstationIdentityChallengeRegistry.Publish("req-2", "host-z", "chal-2", Now));
        Assert.False(WorkstationIdentityChallengeRegistry.TryConsume("chal-2", "host-z", Now));

        WorkstationIdentityChallengeRegistry.Publish("req-3", "host-a", "chal-3", Now);
        Assert.False(WorkstationIdentityChallengeRegistry.TryConsume("chal-3", "host-a", Now + TimeSpan.FromMinutes(3)));

        Assert.Equal(WorkstationIdentityChallengeRegistry.PublishResult.Invalid,
            WorkstationIdentityChallengeRegistry.Publish("req 4", "host-a", "chal-4", Now));
    }
}
