using System.Windows;

// Generic.xaml (the BaseWindow style) is looked up in this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

// The bridge's internal rules (answer ledger, patient scope, write ledger, challenge registry) are tested directly.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VelraTix.Tests")]

// The main app's start-up sweeps (FatController) fill in a SweepResult.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("VelraTix")]
