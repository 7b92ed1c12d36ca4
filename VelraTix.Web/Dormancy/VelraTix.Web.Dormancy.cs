/*
 * Supplies one shared composition whose grant source always reports not granted, because
 * DenyAllWholeAppGrantSource, its only implementation, returns false unconditionally.
 */
namespace VelraTix.Web.App.Dormancy;

internal interface IWholeAppGrantSource
{
    bool IsGranted { get; }
}

internal sealed class DenyAllWholeAppGrantSource : IWholeAppGrantSource
{
    public bool IsGranted => false;
}

internal sealed class ProductionDormancyComposition
{
    public static ProductionDormancyComposition Instance { get; } =
        new();

    private ProductionDormancyComposition()
    {
        GrantSource = new DenyAllWholeAppGrantSource();
    }

    public IWholeAppGrantSource GrantSource { get; }
}
