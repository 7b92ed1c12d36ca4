using Microsoft.Extensions.DependencyInjection;
using VelraTix.ConsultationManager;
using VelraTix.ConsultationManager.Interface;
using VelraTix.Core.Models;

namespace VelraTix.Tests.Session;

public class ConsultationManagerTests
{
    [Fact]
    public void StoresReturnsAndDeletesTheSummary()
    {
        var manager = new ServiceCollection().AddLogging().AddConsultationManager()
            .BuildServiceProvider().GetRequiredService<IConsultationManager>();
        var summary = new ConsultationObject { WiderDeterminesOfHealth = ["Housing: damp flat"] };

        manager.UpdateSummary(summary);
        Assert.Same(summary, manager.GetSummary());

        manager.DeleteSummary();
        // With no summary held an empty one comes back, never null.
        Assert.Empty(manager.GetSummary().WiderDeterminesOfHealth);
    }
}
