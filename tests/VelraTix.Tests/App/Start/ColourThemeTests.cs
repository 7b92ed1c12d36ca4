using System.Collections;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using VelraTix.Core.Enums;

namespace VelraTix.Tests.App;

/// <summary>
/// MainWindow's constructor and every colour change (ApplyCurrentColourTheme) load
/// /Resources/SystemSettingsColour.xaml from VelraTix's compiled resources, merge the dictionary keyed by
/// the current SystemSettingsColour and look its brushes up; a missing resource or key stops the widget.
/// </summary>
public sealed class ColourThemeTests
{
    [Fact]
    public void TheThemeIsBuiltUnderTheNameMainWindowLoads_AndHoldsTheLookedUpBrushesForEveryColour()
    {
        using (var reader = new ResourceReader(typeof(AppServices).Assembly.GetManifestResourceStream("VelraTix.g.resources")!))
            Assert.Contains("resources/systemsettingscolour.baml", reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));

        var src = Path.Combine(SourceDir(), "..", "..", "..", "..", "VelraTix", "src");
        var mainWindow = File.ReadAllText(Path.Combine(src, "MainWindow.xaml"));
        string[] lookedUp = ["TriangleGridBrush", "OuterBorderBrush",
            .. Regex.Matches(mainWindow, @"DynamicResource (\w+)").Select(m => m.Groups[1].Value)];
        XNamespace x = "http://schemas.microsoft.com/winfx/2006/xaml";
        var themes = XDocument.Load(Path.Combine(src, "Resources", "SystemSettingsColour.xaml")).Root!.Elements()
            .Where(e => e.Name.LocalName == "ResourceDictionary")
            .ToDictionary(e => (string)e.Attribute(x + "Key"), e => e.Elements().Select(b => (string)b.Attribute(x + "Key")).ToList());
        var missing = Enum.GetNames<SystemSettingsColour>()
            .SelectMany(colour => themes.TryGetValue(colour, out var keys)
                ? lookedUp.Except(keys).Select(key => $"{colour}.{key}") : [colour]);
        Assert.Empty(missing);
    }

    /// <summary>001's ThemeInfo sends WPF to themes/generic.baml for the BaseWindow template its windows take.</summary>
    [Fact]
    public void TheSharedPlatformThemeIsBuiltWhereThemeInfoSendsWpf()
    {
        var assembly = System.Reflection.Assembly.Load("VelraTix.SharedPlatformLibrary");
        using var reader = new ResourceReader(assembly.GetManifestResourceStream("VelraTix.SharedPlatformLibrary.g.resources")!);
        Assert.Contains("themes/generic.baml", reader.Cast<DictionaryEntry>().Select(e => (string)e.Key));
    }

    private static string SourceDir([CallerFilePath] string path = "") => Path.GetDirectoryName(path)!;
}
