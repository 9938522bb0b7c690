using Serilog;
using System;
using System.IO;
using System.Threading.Tasks;

namespace IDEA.CommonModels.Services
{
    /// <summary>
    /// Class providing functionality to watch images.
    /// </summary>
    public class FileWatchService
    {
        /// <summary>
        /// The handlers receive the full paths taken from the watcher's event args.
        /// </summary>
        public delegate void OnImageFileChanged(string filepath);
        public delegate void OnImageFileDeleted(string filepath);
        public delegate void OnImageFileRenamed(string oldPath, string newPath);

        public event OnImageFileChanged OnFileChanged;
        public event OnImageFileDeleted OnFileDeleted;
        public event OnImageFileRenamed OnFileRenamed;

        /// <summary>
        /// Delay in milliseconds before subscribers are invoked; see OnFileEventBaseAsync.
        /// </summary>
        private const int EventDelay = 250;
        private const NotifyFilters TrackingFilters = NotifyFilters.FileName
                                                        | NotifyFilters.Attributes
                                                        | NotifyFilters.Size
                                                        | NotifyFilters.LastWrite
                                                        | NotifyFilters.CreationTime;
        protected readonly FileSystemWatcher _fileWatcher;
        private bool _watchEnabled;


        public FileWatchService()
        {
            // No Path is set here, so nothing is raised until EnableBitmapWatch supplies a
            // directory. Subdirectories are watched as well.
            _fileWatcher = new FileSystemWatcher
            {
                NotifyFilter = TrackingFilters,
                IncludeSubdirectories = true
            };

            // Use its own event handler to avoid delegate conflicts with child elements
            _fileWatcher.Changed += OnChange;
            _fileWatcher.Deleted += OnDeletion;
            _fileWatcher.Renamed += OnRename;
        }

        /// <summary>
        /// Sets the name of the instance format filter.<br></br>
        /// If there is an existing format filter it will be override.
        /// </summary>
        /// <param name="filter">File format filter.</param>
        public void SetFormatFilter(string filter)
        {
            _fileWatcher.Filter = filter;
        }

        /// <summary>
        /// Removes all file name filter from the instance.
        /// </summary>
        public void CleanFormatFilter()
        {
            _fileWatcher.Filter = string.Empty;
        }

        /// <summary>
        /// Indicates the filters to be use when tracking files.
        /// </summary>
        /// <param name="notifyFilters">Notification filters.</param>
        public void SetNotificationFilter(NotifyFilters notifyFilters)
        {
            // This replaces the TrackingFilters mask entirely rather than adding to it.
            _fileWatcher.NotifyFilter = notifyFilters;
        }

        /// <summary>
        /// Stops bitmap watching.
        /// </summary>
        public virtual void DisableBitmapWatch()
        {
            if (_fileWatcher == null)
                return;

            _watchEnabled = false;
            _fileWatcher.EnableRaisingEvents = false;
        }

        /// <summary>
        /// Starts tracking changes in the specified directory.
        /// </summary>
        /// <param name="dirToWatch">The directory to watch.</param>
        public virtual void EnableBitmapWatch(string dirToWatch)
        {
            if (_fileWatcher == null)
                return;

            // Assigning Path throws ArgumentException for a directory that does not exist, and in
            // that case raising stays unchanged.
            _fileWatcher.Path = dirToWatch;
            _watchEnabled = true;
            _fileWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Only the delayed invoke is guarded by a try/catch. Logging and IsValidFile run outside
        /// that guard in this async void handler.
        /// </summary>
        private async void OnDeletion(object sender, FileSystemEventArgs e)
        {
            string filepath = e.FullPath;

            Log.Information("File with path \"{@Path}\" has been deleted.", filepath);

            // The deletion is logged before filtering, so deletions that IsValidFile rejects still
            // appear in the log.
            if (!IsValidFile(filepath))
                return;

            await OnFileEventBaseAsync(() =>
            {
                OnFileDeleted?.Invoke(filepath);
            });
        }

        private async void OnChange(object sender, FileSystemEventArgs e)
        {
            string filepath = e.FullPath;

            Log.Information("File with path \"{@Path}\" has been modified.", filepath);

            if (!IsValidFile(filepath))
                return;

            await OnFileEventBaseAsync(() =>
            {
                OnFileChanged?.Invoke(filepath);
            });
        }

        private async void OnRename(object sender, RenamedEventArgs e)
        {
            string oldPath = e.OldFullPath;
            string newPath = e.FullPath;

            Log.Information("File has been renamed from path \"{@OldPath}\" to \"{@NewPath}\".", oldPath, newPath);

            // The event is raised when either the old or the new path passes IsValidFile, so
            // renames into or out of the filtered set are both reported.
            if(!IsValidFile(oldPath) && !IsValidFile(newPath))
                return;

            await OnFileEventBaseAsync(() =>
            {
                OnFileRenamed?.Invoke(oldPath, newPath);
            });
        }

        /// <summary>
        /// Raising is off for the delay and the handler, so changes made in that window, including
        /// ones the handler itself makes, are not reported.
        /// </summary>
        private async Task OnFileEventBaseAsync(Action eventInvoke)
        {
            _fileWatcher.EnableRaisingEvents = false;

            try
            {
                // Without this delay the StreamReader.ReadToEndAsync()
                // that comes from the updated will fail due to 
                // permission problems. This small delay fixes that problem
                await Task.Delay(EventDelay);

                // Exceptions from subscribers land in the catch below and are logged, not
                // rethrown.
                eventInvoke.Invoke();
            }
            catch (Exception ex)
            {
                Log.Error(ex, "An error occurred reading updated file.");
            }

            // Only re enable it if watching was not disabled meanwhile and the watcher path still exist
            if (!_watchEnabled || _fileWatcher.Path == null || !Directory.Exists(_fileWatcher.Path))
                return;

            // This is reached only while watching is enabled and the directory still exists.
            // Otherwise watching stays off until EnableBitmapWatch is called again.
            _fileWatcher.EnableRaisingEvents = true;
        }

        /// <summary>
        /// Hook for subclasses to filter paths. The base class accepts every path.
        /// </summary>
        public virtual bool IsValidFile(string fileChangedPath)
        {
            return true;
        }
    }
}
