/*
 * Watches the Fortnite replay folder for newly created .replay files and asks the main form to
 * analyze each one after it stops growing. Each new file cancels the watch on the previous one and
 * starts a background polling task with its own cancellation source. The task polls the file's
 * last write time and cancels itself once the file has been quiet for over 20 seconds. When the
 * loop ends, whether by going quiet or by outside cancellation, the task runs the analysis on the
 * form's thread unless the form is disposed.
 */
using System.ComponentModel;

namespace FortniteReplayAnalyze
{
    public class ReplayWatch
    {
        /// <summary>
        /// Stays null when the replay folder is missing; _bEnable is false then, so Start, Stop and
        /// Dispose do nothing.
        /// </summary>
        FileSystemWatcher _watcher;
        bool _watching;
        private CancellationTokenSource? cts;
        string watchingReplay = "";
        Form1 _form;
        bool _bEnable;

        public ReplayWatch(Form1 form)
        {
            _form = form;

            string repFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\FortniteGame\Saved\Demos";
            if (Directory.Exists(repFolder))
            {
                _watcher = new FileSystemWatcher();
                _watcher.Path = repFolder;
                _watcher.Filter = "*.replay";
                _watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite;
                // Makes Created run on the form's UI thread, so the handler's updates to
                // watchingReplay, _watching and cts happen one at a time.
                _watcher.SynchronizingObject = form;
                _watcher.Created += new FileSystemEventHandler(watcher_Created);
                _bEnable = true;
            }
        }

        public void Start()
        {
            if (_bEnable)
            {
                _watcher.EnableRaisingEvents = true;
            }
        }

        public void Stop()
        {
            if (_bEnable)
            {
                _watcher.EnableRaisingEvents = false;
                if (_watching)
                {
                    cts!.Cancel();
                }
            }
        }

        public void Dispose()
        {
            if (_bEnable)
            {
                Stop();
                _watcher.Dispose();
            }
        }

        /// <summary>
        /// A repeat event for the replay already being watched is ignored; a different path cancels
        /// the running watch before starting a new one.
        /// </summary>
        private void watcher_Created(object sender, FileSystemEventArgs e)
        {
            if (string.IsNullOrEmpty(watchingReplay))
            {
                watchingReplay = e.FullPath;
                _watching = true;
                Watch_ReplayChange();
                return;
            }
            if (watchingReplay.Equals(e.FullPath))
            {
                return;
            }
            if (_watching)
            {
                cts!.Cancel();
            }
            watchingReplay = e.FullPath;
            _watching = true;
            Watch_ReplayChange();

        }

        private void Watch_ReplayChange()
        {
            // このリプレイの監視は自分のトークンで止める(次のリプレイの監視と共有しない)
            var watchCts = cts = new CancellationTokenSource();

            Task.Run(async () =>
            {
                // Copied once, so this task keeps its own replay path for both polling and
                // analysis.
                string watchNowReplay = watchingReplay;

                FileInfo watchFileInfo = new FileInfo(watchNowReplay);
                DateTime initDateTime = new DateTime(1601, 1, 1, 9, 0, 0);
                // Polling starts only after a 65 second wait.
                await Task.Delay(65000);

                while (!watchCts.IsCancellationRequested)
                {
                    watchFileInfo.Refresh();
                    DateTime lastWriteTime = watchFileInfo.LastWriteTime;
                    // While the write time equals this fixed date, the age check is skipped and
                    // polling continues.
                    if (!lastWriteTime.Equals(initDateTime))
                    {
                        TimeSpan ts = DateTime.Now.Subtract(lastWriteTime);
                        // A last write 25 seconds ago ends the loop; one 10 seconds ago waits
                        // another second and checks again.
                        if (ts > new TimeSpan(0, 0, 0, 20))
                        {
                            watchCts.Cancel();
                            continue;
                        }
                    }
                    await Task.Delay(1000);
                }
                // 閉じられた画面では解析しない
                if (!_form.IsDisposed)
                {
                    _form.Invoke((MethodInvoker)delegate ()
                    {
                        _form.AnalyzeTargetReplayFile(watchNowReplay, true);
                    });
                }
                // A newer watch may have replaced cts; clearing _watching only for the current
                // source keeps that newer watch marked active.
                if (cts == watchCts)
                {
                    _watching = false;
                }

            });

        }
    }
}
