/*
 * Drives FileWatchService against a real temporary folder, which is created for each test instance
 * and deleted recursively in Dispose. The handlers complete TaskCompletionSource objects, so each
 * test awaits its event with a timeout instead of polling. Settle waits between file operations
 * because the service stops watching for a while after each event. RejectingWatchService overrides
 * IsValidFile so it can signal when a file is checked and refuse one file name.
 */
using IDEA.CommonModels.Services;

namespace IDEA.CommonModels.Tests;

public sealed class FileWatchServiceTests : IDisposable
{
    /// <summary>
    /// Upper bound on the wait for each event, so a missing event fails the test instead of hanging
    /// it.
    /// </summary>
    private static readonly TimeSpan _eventTimeout = TimeSpan.FromSeconds(10);
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own folder.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("watch").FullName;

    public void Dispose() => Directory.Delete(_folder, recursive: true);

    [Fact]
    public async Task FileWatchService_RaisesChangedRenamedAndDeleted()
    {
        var service = new FileWatchService();
        var changed = new TaskCompletionSource<string>();
        var renamed = new TaskCompletionSource<(string, string)>();
        var deleted = new TaskCompletionSource<string>();
        // TrySetResult is used because the watcher can raise the same event more than once for a
        // single write, and a second SetResult would throw.
        service.OnFileChanged += path => changed.TrySetResult(path);
        service.OnFileRenamed += (oldPath, newPath) => renamed.TrySetResult((oldPath, newPath));
        service.OnFileDeleted += path => deleted.TrySetResult(path);
        string file = Path.Combine(_folder, "image.bmp");
        string moved = Path.Combine(_folder, "moved.bmp");
        service.EnableBitmapWatch(_folder);

        File.WriteAllText(file, "pixels");
        Assert.Equal(file, await changed.Task.WaitAsync(_eventTimeout));
        // Without this pause, the following move could fall inside the service's quiet period and
        // be missed.
        await Settle();
        File.Move(file, moved);
        Assert.Equal((file, moved), await renamed.Task.WaitAsync(_eventTimeout));
        await Settle();
        File.Delete(moved);
        Assert.Equal(moved, await deleted.Task.WaitAsync(_eventTimeout));
    }

    [Fact]
    public async Task FileWatchService_SkipsFilesOutsideItsFiltersAndWhenDisabled()
    {
        var service = new RejectingWatchService();
        var changed = new List<string>();
        // The lock is needed because watcher events arrive on threads other than the test's.
        service.OnFileChanged += path => { lock (changed) changed.Add(Path.GetFileName(path)); };
        // The "*.bmp" filter drops notes.txt, IsValidFile refuses rejected.bmp, and late.bmp is
        // written after DisableBitmapWatch, so no name should reach the list.
        service.SetFormatFilter("*.bmp");
        service.EnableBitmapWatch(_folder);

        File.WriteAllText(Path.Combine(_folder, "notes.txt"), "text");
        File.WriteAllText(Path.Combine(_folder, "rejected.bmp"), "pixels");
        await Settle();
        service.DisableBitmapWatch();
        File.WriteAllText(Path.Combine(_folder, "late.bmp"), "pixels");
        await Settle();

        Assert.Empty(changed);
        // Enabling the watch on a folder that does not exist throws.
        Assert.Throws<ArgumentException>(() => service.EnableBitmapWatch(Path.Combine(_folder, "missing")));
    }

    [Fact]
    public async Task FileWatchService_StaysOffWhenDisabledDuringTheEventDelay()
    {
        var service = new RejectingWatchService();
        var changed = new List<string>();
        service.OnFileChanged += path => { lock (changed) changed.Add(Path.GetFileName(path)); };
        service.EnableBitmapWatch(_folder);

        File.WriteAllText(Path.Combine(_folder, "first.bmp"), "pixels");
        // Checked completes once the service has looked at first.bmp, so DisableBitmapWatch runs
        // during the service's delay after that event. late.bmp must still be ignored afterwards.
        await service.Checked.Task.WaitAsync(_eventTimeout);
        service.DisableBitmapWatch();
        await Settle();
        File.WriteAllText(Path.Combine(_folder, "late.bmp"), "pixels");
        await Settle();

        Assert.DoesNotContain("late.bmp", changed);
    }

    /// <summary>
    /// Waits out the service's own delay, during which it does not watch.
    /// </summary>
    private static Task Settle() => Task.Delay(1000);

    private sealed class RejectingWatchService : FileWatchService
    {
        public TaskCompletionSource Checked { get; } = new();

        public override bool IsValidFile(string fileChangedPath)
        {
            Checked.TrySetResult();
            return !fileChangedPath.EndsWith("rejected.bmp");
        }
    }
}
