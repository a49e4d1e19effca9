/*
 * Runs one blocking self-update check at startup and tells the caller whether to go on. Run
 * initializes the updater backend. Unless an install is already closing the app or a step is in
 * progress, it forces a check and waits on resetEvent. The event handlers log each outcome, store
 * it in _updateSucesso and signal resetEvent, which lets Run return that value. UpdateAvailable
 * only logs and ReadyToBeInstalled starts the install without signalling, so Run waits until a
 * later handler calls Set.
 */
using System;
using System.Linq;
using System.Threading;
using System.Timers;
using wyDay.Controls;

namespace ClientSendDataAgent
{
    public class AutoUpdateWorker
    {
        /// <summary>
        /// Outcome read by Program.Main, where only Sucesso lets the integration run. Indefinido is
        /// never assigned in this class.
        /// </summary>
        public enum UpdateSucesso
        {
            Indefinido = 0,
            Sucesso = 1,
            Insucesso = 2,
        }
        /// <summary>
        /// Starts unsignalled and is never reset, so it blocks Run only on its first wait. Every
        /// handler that stores an outcome sets it afterwards.
        /// </summary>
        private readonly ManualResetEvent resetEvent = new ManualResetEvent(false);
        /// <summary>
        /// Starts as Sucesso, so when Run skips the check it returns success without any handler
        /// running.
        /// </summary>
        private UpdateSucesso _updateSucesso = UpdateSucesso.Sucesso;
        private AutomaticUpdaterBackend AutoUpdate;
        private int _IdScriptTsql;
        private Guid _guidExecucao;
        string nl = Environment.NewLine;

        public AutoUpdateWorker(Guid GuidExecucao, int IdScriptTsql, string[] args)
        {
            _guidExecucao = GuidExecucao;
            _IdScriptTsql = IdScriptTsql;

            // The command-line args are handed to the updater as one space-joined string. The
            // update type is set to Automatic.
            AutoUpdate = new AutomaticUpdaterBackend()
            {
                Arguments = string.Join(" ", args),
                GUID = "SelnerelNorteRelDataAgent",
                UpdateType = wyDay.Controls.UpdateType.Automatic
            };

            //attach some AutoUpdater event handlers
            AutoUpdate.ReadyToBeInstalled += AutoUpdate_ReadyToBeInstalled;
            // These handlers are the only way Run's wait ends, so they must be attached before Run
            // forces a check.
            AutoUpdate.UpdateSuccessful += AutoUpdate_UpdateSuccessful;
            AutoUpdate.UpToDate += AutoUpdate_UpToDate;
            AutoUpdate.CheckingFailed += AutoUpdate_CheckingFailed;
            AutoUpdate.UpdateFailed += AutoUpdate_UpdateFailed;
            AutoUpdate.UpdateAvailable += AutoUpdate_UpdateAvailable;
            AutoUpdate.DownloadingFailed += AutoUpdate_DownloadingFailed;
            AutoUpdate.ExtractingFailed += AutoUpdate_ExtractingFailed;
        }

        public UpdateSucesso Run()
        {
            AutoUpdate.Initialize(); //setup the AutoUpdater

            //Tell AutoUpdater the app has fully loaded
            AutoUpdate.AppLoaded();

            //if AutoUpdater is not closing the app for an update and no update step is in progress ...
            if (!AutoUpdate.ClosingForInstall && AutoUpdate.UpdateStepOn == wyDay.Controls.UpdateStepOn.Nothing)
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Verificando a Existência de nova Versão.", LogHelper.LogType.Info);
                AutoUpdate.ForceCheckForUpdate();
                // Blocks the calling thread until a handler stores the outcome and calls Set. If
                // no such event arrives, this wait does not end.
                resetEvent.WaitOne();
            }

            return _updateSucesso;
        }

        /// <summary>
        /// Header put before every log entry from this class, with the execution GUID and script
        /// id, so its entries match Program's entries for the same run.
        /// </summary>
        string LogStamp
        {
            get
            {
                string cSeparador = "--------------------";
                return cSeparador + nl + "Header do Log" + nl + cSeparador + nl + "Guid de Execução:'" + _guidExecucao + "'" + nl + "Id do Script:" + _IdScriptTsql + nl + cSeparador + nl + "Dados do Log" + nl + cSeparador;
            }
        }
        #region AutoUpdate event handlers
        private void AutoUpdate_CheckingFailed(object sender, FailArgs e)
        {
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Verificar a existência de nova Versão do Aplicativo." + Environment.NewLine + e.ErrorTitle + Environment.NewLine + e.ErrorMessage + Environment.NewLine + "LastCheckDate:" + AutoUpdate.LastCheckDate.ToString(), LogHelper.LogType.Alerta);
            // A failed check counts as Insucesso only when LastCheckDate lies within the last
            // three days. For example, a last check one day ago stops the run, while one five days
            // ago lets it go on as Sucesso.
            if (AutoUpdate.LastCheckDate >= DateTime.Now.AddDays(-3))
            {
                _updateSucesso = UpdateSucesso.Insucesso;
            }
            else
            {
                _updateSucesso = UpdateSucesso.Sucesso;
            }
            resetEvent.Set();
        }

        private void AutoUpdate_UpToDate(object sender, SuccessArgs e)
        {
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + @"A versão do Aplicativo utilizada á a mais recente disponível(Versão:" + GetCurrentAssemblyVersion().ToString() + ")", LogHelper.LogType.Info);
            _updateSucesso = UpdateSucesso.Sucesso;
            resetEvent.Set();
        }

        /// <summary>
        /// Only logs: it stores no result and does not release Run, so the wait goes on into the
        /// download and install events.
        /// </summary>
        private void AutoUpdate_UpdateAvailable(object sender, EventArgs e)
        {
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + @"Nova versão do Aplicativo detectada.", LogHelper.LogType.Info);
        }

        private void AutoUpdate_DownloadingFailed(object sender, FailArgs e)
        {
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao efetuar Download da nova versão do Aplicativo." + Environment.NewLine + e.ErrorTitle + Environment.NewLine + e.ErrorMessage, LogHelper.LogType.Erro);
            _updateSucesso = UpdateSucesso.Insucesso;
            resetEvent.Set();
        }

        private void AutoUpdate_ExtractingFailed(object sender, FailArgs e)
        {
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao efetuar extração da nova versão do Aplicativo." + Environment.NewLine + e.ErrorTitle + Environment.NewLine + e.ErrorMessage, LogHelper.LogType.Erro);
            _updateSucesso = UpdateSucesso.Insucesso;
            resetEvent.Set();
        }

        /// <summary>
        /// Installs only when the backend reports the update ready to install. It does not signal
        /// resetEvent, so Run stays blocked until another handler sets it.
        /// </summary>
        private void AutoUpdate_ReadyToBeInstalled(object sender, EventArgs e)
        {
            if (AutoUpdate.UpdateStepOn == wyDay.Controls.UpdateStepOn.UpdateReadyToInstall)
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Inicio do Processo de Atualização Automática do Aplicativo(pronto para Instalar)", LogHelper.LogType.Info);

                //update is ready to be installed
                AutoUpdate.InstallNow();
            }
        }

        private void AutoUpdate_UpdateFailed(object sender, FailArgs e)
        {
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Atualizar Versão do Aplicativo." + Environment.NewLine + e.ErrorTitle + Environment.NewLine + e.ErrorMessage, LogHelper.LogType.Alerta);
            _updateSucesso = UpdateSucesso.Insucesso;
            resetEvent.Set();
        }

        private void AutoUpdate_UpdateSuccessful(object sender, SuccessArgs e)
        {
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Versão do Aplicativo atualizada com sucesso! (Nova Versão:" + e.Version + ")", LogHelper.LogType.Info);
            _updateSucesso = UpdateSucesso.Sucesso;
            resetEvent.Set();
        }
        #endregion

        /// <summary>
        /// Version of the entry assembly, the running executable, used in log text here and by
        /// Program.
        /// </summary>
        public static Version GetCurrentAssemblyVersion()
        {
            return System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
        }
    }
}
