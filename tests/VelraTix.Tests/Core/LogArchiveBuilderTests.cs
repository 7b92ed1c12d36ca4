using System.IO.Compression;
using VelraTix.Core.Helpers;

namespace VelraTix.Tests.Core;

public sealed class LogArchiveBuilderTests : IDisposable
{
    private readonly string _root = Directory.CreateTempSubdirectory("velratix-logs-").FullName;

    public void Dispose() => Directory.Delete(_root, recursive: true);

    private string Write(string relative, string text)
    {
        var path = Path.Combine(_root, relative);
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public async Task Zips_the_existing_files_under_their_paths_below_the_logs_folder()
    {
        var app = Write("app.log", "started");
        var pac = Write(Path.Combine("PaC", "loads.jsonl"), "{}");
        var missing = Path.Combine(_root, "gone.log");
        using var output = new MemoryStream();

        var result = await LogArchiveBuilder.WriteAsync(new[] { app, pac, missing }, _root, output,
            writeTrailer: (archive, leftOut) => archive.CreateEntry($"left-out-{leftOut}.txt"));

        Assert.Equal(new LogArchiveResult(2, 0), result);
        output.Position = 0;
        using var zip = new ZipArchive(output, ZipArchiveMode.Read);
        Assert.Equal(new[] { "PaC/loads.jsonl", "app.log", "left-out-0.txt" }, zip.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal));
        using var reader = new StreamReader(zip.GetEntry("app.log")!.Open());
        Assert.Equal("started", reader.ReadToEnd());
    }

    [Fact]
    public async Task Files_past_the_size_cap_are_counted_as_left_out()
    {
        var newer = Write("b.log", new string('x', 5000));
        File.SetLastWriteTimeUtc(Write("a.log", "older"), DateTime.UtcNow.AddHours(-1));
        using var output = new MemoryStream();

        var result = await LogArchiveBuilder.WriteAsync(new[] { Path.Combine(_root, "a.log"), newer }, _root, output, maxZipBytes: 1);

        Assert.Equal(new LogArchiveResult(1, 1), result);
    }

    [Fact]
    public async Task Refuses_an_output_it_cannot_seek()
    {
        using var pipe = new System.IO.Pipes.AnonymousPipeServerStream();
        await Assert.ThrowsAsync<ArgumentException>(() => LogArchiveBuilder.WriteAsync(Array.Empty<string>(), _root, pipe));
    }

    [Fact]
    public void A_file_outside_the_logs_folder_keeps_only_its_name()
    {
        Assert.Equal("other.log", LogArchiveBuilder.EntryName(Path.Combine(Path.GetTempPath(), "other.log"), _root));
    }
}
