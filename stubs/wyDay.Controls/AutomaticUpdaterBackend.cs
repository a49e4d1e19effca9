// Stand-in for wyBuild's AutomaticUpdater (wyDay.Controls), which is not served and whose
// updater and update server can't be had: it holds only what AutoUpdateWorker uses, and every
// check for updates fails, as it would on a machine that can't reach an update server.
using System;

namespace wyDay.Controls
{
    public enum UpdateType { Automatic }

    public enum UpdateStepOn { Nothing, UpdateReadyToInstall }

    public class FailArgs : EventArgs
    {
        public string ErrorTitle { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class SuccessArgs : EventArgs
    {
        public string Version { get; set; }
    }

    public class AutomaticUpdaterBackend
    {
#pragma warning disable 67 // raised only by a real update server
        public event EventHandler ReadyToBeInstalled;
        public event EventHandler<SuccessArgs> UpdateSuccessful;
        public event EventHandler<SuccessArgs> UpToDate;
        public event EventHandler<FailArgs> UpdateFailed;
        public event EventHandler UpdateAvailable;
        public event EventHandler<FailArgs> DownloadingFailed;
        public event EventHandler<FailArgs> ExtractingFailed;
#pragma warning restore 67
        public event EventHandler<FailArgs> CheckingFailed;

        public string Arguments { get; set; }
        public string GUID { get; set; }
        public UpdateType UpdateType { get; set; }
        public bool ClosingForInstall { get; private set; }
        public UpdateStepOn UpdateStepOn { get; private set; }
        public DateTime LastCheckDate { get; private set; }

        public void Initialize()
        {
        }

        public void AppLoaded()
        {
        }

        public bool ForceCheckForUpdate()
        {
            CheckingFailed?.Invoke(this, new FailArgs
            {
                ErrorTitle = "Update check failed",
                ErrorMessage = "No update server can be reached from this stand-in of the AutomaticUpdater (" + GUID + ")."
            });
            return false;
        }

        public void InstallNow()
        {
            throw new InvalidOperationException("No update is ready to install.");
        }
    }
}
