/*
 * Command-line agent that runs a script fetched from a web portal against a local SQL Server,
 * Oracle or MySQL database and uploads the result. Main requires Administrator rights, registers
 * the event log source and runs AutoUpdateWorker, going on only on Sucesso. IntegracaoCosmos
 * validates the arguments into static fields, logs in for a token and fetches the script by id. It
 * writes the query result to a temp text file named by the execution GUID, zips it, sends the zip
 * in chunks and closes the transfer with a file hash. The exit code is 1 only when all of this
 * succeeds.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Data.SqlClient;
using Oracle.ManagedDataAccess.Client;
using MySql.Data.MySqlClient;
using System.Configuration;
using ClientSendDataAgent.CosmosPortalService;
using System.ServiceModel;
using System.Globalization;
using System.Data.Common;
using System.Security.Principal;

namespace ClientSendDataAgent
{
    class Program
    {
        static String AppName = "NorteRelDataAgent";
        static String LogName = "Selnerel";
        /// <summary>
        /// Fixed en-US culture, so SendBufferSize is always read with a dot as decimal separator,
        /// as in "1.5".
        /// </summary>
        static System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-us");
        /// <summary>
        /// One GUID per process run. It tags every log header and names the temp .txt and .zip
        /// files, so separate runs do not share files.
        /// </summary>
        static Guid _guidExecucao = Guid.NewGuid();
        /// <summary>
        /// Same header as AutoUpdateWorker.LogStamp. It is rebuilt on every log call, so it shows
        /// _IdScriptTsql once that is parsed.
        /// </summary>
        public static String LogStamp
        {
            get
            {
                string cSeparador = "--------------------";
                return cSeparador + nl + "Header do Log" + nl + cSeparador + nl + "Guid de Execução:'" + _guidExecucao + "'" + nl + "Id do Script:" + _IdScriptTsql + nl + cSeparador + nl + "Dados do Log" + nl + cSeparador;
            }
        }

        private static AutoUpdateWorker autoUpdate;
        private static string[] _args;
        private static Arguments _argumentos;
        private static String _dbserver;
        private static String _database;
        private static String _dbUser;
        private static String _dbPassword;
        private static String _usuarioPortal;
        private static String _senhaUsuarioPortal;
        private static int _IdScriptTsql;
        private static String _TabelaDestino;
        private static int _DbServerPort;
        private static SGDB _TypeSGDB;

        /// <summary>
        /// When true, the zip stays in the temp folder after sending and its path is logged instead
        /// of the file being deleted.
        /// </summary>
        private static Boolean _KeepGeneratedZipFile = false;

        /// <summary>
        /// Indefinido marks an unrecognised TypeSGDB name. ParametrosValidos rejects it, and the
        /// two-argument GetSGDBFromString replaces it with a default.
        /// </summary>
        enum SGDB
        {
            Indefinido = 0,
            SQLServer = 1,
            Oracle = 2,
            MySQL = 3
        }

        static string nl = Environment.NewLine;

        static int Main(string[] args)
        {
            // ScriptId is parsed first because every log header below reads it. A missing or
            // non-numeric value leaves it 0 here; IntegracaoCosmos validates it later.
            int.TryParse(new Arguments(args)["ScriptId"], out _IdScriptTsql);
            // Until CreateEventLogSource succeeds, entries are written under the Application
            // names.
            LogHelper.AppName = "Application";
            LogHelper.LogName = "Application";
            var isAdmin = ElevatedPermissionsHelper.IsAdmin;
            if (!isAdmin)
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Execução Inicializada, porem o usuário que executou o aplicativo não tem permissão de Admin, devido a esse fato, a execução foi abortada.", LogHelper.LogType.Erro);
                // Without Administrator rights the run stops with exit code 0, the same code as
                // any other failure.
                return 0;
            }
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Execução Inicializada para criação do Source do Log de Eventos" + Environment.NewLine + "IsAdmin:" + isAdmin.ToString() + Environment.NewLine + "Versão:" + AutoUpdateWorker.GetCurrentAssemblyVersion().ToString(), LogHelper.LogType.Info);

            try
            {
                LogHelper.CreateEventLogSource(AppName, LogName);
            }
            catch (Exception ex)
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, string.Format("{0}{1}Erro ao Verificar a Existência ou Registrar a fonte {2} no Log de Eventos {3}.{4}{5}{6}{7}", LogStamp, nl, AppName, LogName, nl, ex.Message, nl, ex.InnerException), LogHelper.LogType.Erro);
                return 0;
            }
            // The agent's own source and log are used only after the registration above did not
            // throw; a failure there already ended the run with 0.
            LogHelper.AppName = AppName;
            LogHelper.LogName = LogName;

            Int32 cRetorno = 0;
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Execução Inicializada." + Environment.NewLine + "IsAdmin:" + isAdmin.ToString() + Environment.NewLine + "Versão:" + AutoUpdateWorker.GetCurrentAssemblyVersion().ToString(), LogHelper.LogType.Info);
            
            _args = args;
            autoUpdate = new AutoUpdateWorker(_guidExecucao, _IdScriptTsql, _args);
            // The integration runs only when the update check returns Sucesso. Any other outcome
            // is logged and the exit code stays 0.
            if (autoUpdate.Run() == AutoUpdateWorker.UpdateSucesso.Sucesso)
            {
                cRetorno = Inicializador();
            }
            else
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Fim da Execução do Aplicativo devido a insucesso na verificação de nova versão do aplicativo.(Integração Não Efetuada).", LogHelper.LogType.Alerta);
            }
            return cRetorno;
        }

        /// <summary>
        /// Wraps IntegracaoCosmos so an unexpected exception is logged and becomes exit code 0. The
        /// end-of-run message is written in both cases.
        /// </summary>
        private static int Inicializador()
        {
            Int32 cRetorno = 0;
            try
            {
                cRetorno = IntegracaoCosmos(_args);
            }
            catch (Exception ex)
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro não Esperado.(" + ex.Message + ").", LogHelper.LogType.Erro);
            }
            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Execução Finalizada.", LogHelper.LogType.Info);
            return cRetorno;
        }

        /// <summary>
        /// Returns 1 only after the portal accepted closeFile; every early return gives 0. The
        /// outer finally closes the portal client on every path from the login onward.
        /// </summary>
        static Int32 IntegracaoCosmos(string[] args)
        {
            _argumentos = new Arguments(args);
            Boolean cParametrosValidos;
            String cValidacoes;
            // ParametrosValidos reads _argumentos, so that must be assigned first. The fields
            // below are filled only after validation passed.
            cValidacoes = ParametrosValidos(out cParametrosValidos);
            if (!cParametrosValidos)
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Analisar Argumentos Fornecidos:" + cValidacoes, LogHelper.LogType.Erro);
                return 0;
            }
            // An absent TypeSGDB falls back to SQLServer; an unknown name was already rejected by
            // validation.
            _TypeSGDB = GetSGDBFromString(_argumentos["TypeSGDB"], SGDB.SQLServer);
            _dbserver = _argumentos["LocalServer"];
            _database = _argumentos["DataBase"];
            _dbUser = _argumentos["dbUser"];
            _dbPassword = _argumentos["dbPassword"];
            _usuarioPortal = _argumentos["PortalUser"];
            _senhaUsuarioPortal = _argumentos["PortalPassword"];
            _IdScriptTsql = Convert.ToInt32(_argumentos["ScriptId"]);
            _TabelaDestino = _argumentos["DestinationTable"];
            // An absent argument means false. Validation allows only 0 or 1, so Convert.ToInt32
            // sees a valid number here.
            _KeepGeneratedZipFile = _argumentos["KeepGeneratedZipFile"] != null && Convert.ToInt32(_argumentos["KeepGeneratedZipFile"]) != 0;
            // Validation already rejected a non-integer port, so 0 here means the argument was
            // absent. Each provider handles 0 in its own way.
            if (!int.TryParse(_argumentos["DbServerPort"], out _DbServerPort)) { _DbServerPort = 0; }
            DbProvider _dbprovider;
            // All later steps use only DbProvider methods, so the rest of the flow is the same for
            // each engine.
            switch (_TypeSGDB)
            {
                case SGDB.SQLServer:
                    _dbprovider = new SQLServerDbSuport();
                    break;
                case SGDB.Oracle:
                    _dbprovider = new OracleDbSuport();
                    break;
                case SGDB.MySQL:
                    _dbprovider = new MySQLServerDbSuport();
                    break;
                default:
                    _dbprovider = new SQLServerDbSuport();
                    break;
            }

            String _TempFile;
            string _token;
            string _filehashmd5;

            #region Definição de Objetos e Variáveis básicas
            String cTempPath = Path.GetTempPath();
            _TempFile = cTempPath + _guidExecucao + ".txt";
            String _ZipArchiveFile = cTempPath + _guidExecucao + ".zip";
            long _rowsAffected = 0;
            Uri serverUri;
            // UrlPortalService from the app config must parse as an absolute URI; otherwise the
            // run ends with 0 before any portal call.
            if (!System.Uri.TryCreate(ConfigurationManager.AppSettings["UrlPortalService"], UriKind.Absolute, out serverUri))
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Ler Parâmetro 'UrlPortalService' no arquivo de configurações do aplicativo.", LogHelper.LogType.Erro);
                return 0;
            }

            decimal _Buffer_Size;
            // SendBufferSize is the chunk size in megabytes. Only digits and a decimal point are
            // accepted, so "1.5" parses but "-1" or "1,5" fail and end the run.
            if (!decimal.TryParse(ConfigurationManager.AppSettings["SendBufferSize"], NumberStyles.AllowDecimalPoint, ci, out _Buffer_Size))
            {
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Ler Parâmetro 'SendBufferSize' no arquivo de configurações do aplicativo.", LogHelper.LogType.Erro);
                return 0;
            }

            ServiceClient _portalWs = new ServiceClient();
            // Replaces the configured endpoint address of the generated client with
            // UrlPortalService.
            _portalWs.Endpoint.Address = new EndpointAddress(serverUri);
            dto_usuario _dto_User = new dto_usuario();
            _dto_User.usuario = _usuarioPortal;
            _dto_User.senha = _senhaUsuarioPortal;

            #endregion

            try
            {
                #region Validação do Usuário no Portal
                resposta _respLogin;
                try
                {
                    // Each portal call is wrapped separately so the log names the failing step. A
                    // thrown exception and a resposta with erro set both end the run with 0.
                    _respLogin = _portalWs.login(_dto_User);
                }
                catch (Exception ex)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao tentar Efetuar Login no Portal." + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                    return 0;
                }

                if (_respLogin.erro)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Efetuar requisição do Token - Resposta Servidor:" + _respLogin.mensagem, LogHelper.LogType.Erro);
                    return 0;
                }
                // The token from dado identifies this transfer in getScript, sendFile and
                // closeFile, and also names the entry inside the zip.
                _token = _respLogin.dado;
                #endregion

                #region Consultar Script a ser carregado
                resposta _respGetScript;
                try
                {
                    _respGetScript = _portalWs.getScript(_IdScriptTsql, _token);
                }
                catch (Exception ex)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Consultar Script no Portal." + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                    return 0;
                }

                if (_respGetScript.erro)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Efetuar requisição do Script - Retorno Servidor:" + _respGetScript.mensagem, LogHelper.LogType.Erro);
                    return 0;
                }

                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Id Script Configurado:" + _IdScriptTsql.ToString(), LogHelper.LogType.Info);
                // The script text from the portal becomes the command text unchanged.
                string _texto_script = _respGetScript.dado;
                #endregion

                #region Inicializar Objetos para Extração de Dados

                DbProvider.DbConnectionStringData _connDados = new DbProvider.DbConnectionStringData()
                {
                    HostName = _dbserver,
                    InitialCatalog = _database,
                    Password = _dbPassword,
                    ServicePort = _DbServerPort,
                    User = _dbUser,
                };

                // Connection and command are disposed when this block ends, after the reader has
                // written the data file.
                using (DbConnection conn = _dbprovider.CreateConnection(_connDados))
                {
                    using (DbCommand command = _dbprovider.CreateCommand(_texto_script))
                    {
                        command.Connection = conn;
                        command.CommandTimeout = 0; //Tempo de Timeout indefinido

                        try
                        {
                            conn.Open();
                            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Conexão com Servidor de banco de dados efetuada com Sucesso.", LogHelper.LogType.Info);
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao abrir conexão com Servidor de banco de dados" + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                            return 0;
                        }

                        try
                        {
                            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Inicio de Execução do Script.", LogHelper.LogType.Info);
                            // The data file is written and the reader closed inside this block. On
                            // a DbException or any other exception the partial temp file is
                            // deleted and the run ends with 0.
                            using (DbDataReader _rd = command.ExecuteReader())
                            {
                                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Script executado com Sucesso.", LogHelper.LogType.Info);

                                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Inicio processo de Geração arquivo de Dados com retorno da Query.", LogHelper.LogType.Info);
                                // The row count shown in the log comes back through _rowsAffected.
                                _rd.ToTextFile(_TempFile, out _rowsAffected, false, "||", null);
                                _rd.Close();

                                FileInfo fi = new FileInfo(_TempFile);
                                // Sizes are in decimal megabytes: 2,500,000 bytes gives 2.5,
                                // logged as 2.50MB.
                                decimal cTamArqMb = (decimal)fi.Length / 1000 / 1000;
                                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Arquivo de Dados Gerado com Sucesso (" + cTamArqMb.ToString("0.00") + "MB com " + _rowsAffected.ToString() + " linha(s)).", LogHelper.LogType.Info);
                            }
                        }
                        catch (DbException ex)
                        {
                            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Executar o Script no servidor de Dados." + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                            File.Delete(_TempFile);
                            return 0;
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Extrair dados do Servidor de Banco de Dados" + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                            File.Delete(_TempFile);
                            return 0;
                        }
                    }
                }
                #endregion

                #region Compactar Arquivo
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Inicio processo de Compactação do Arquivo de Dados.", LogHelper.LogType.Info);
                try
                {
                    // The temp text file becomes one zip entry named after the token plus .txt.
                    // The finally deletes the text file whether zipping succeeded or not.
                    using (ZipArchive _ZipArchiveFileHandle = ZipFile.Open(_ZipArchiveFile, ZipArchiveMode.Create))
                    {
                        _ZipArchiveFileHandle.CreateEntryFromFile(_TempFile, _token + ".txt");
                    }
                    FileInfo fi = new FileInfo(_ZipArchiveFile);
                    decimal cTamArqMb = (decimal)fi.Length / 1000 / 1000;
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Arquivo de Dados Compactado gerado com Sucesso (" + cTamArqMb.ToString("0.00") + "MB).", LogHelper.LogType.Info);
                }
                catch (Exception ex)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Compactar dados a serem enviados ao Portal." + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                    return 0;
                }
                finally
                {
                    File.Delete(_TempFile);
                }
                #endregion

                #region Transferir Arquivo
                // Chunk size in bytes from decimal megabytes: SendBufferSize 1.5 gives 1,500,000.
                // A value above int.MaxValue bytes makes the cast throw OverflowException, which
                // Inicializador logs.
                Int32 cMaxTamanhoBytesBuffer = (int)Math.Floor(_Buffer_Size * 1000000);
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Inicio Transmissão Binaria ao Portal." + Environment.NewLine + "Buffer Size(MB):" + _Buffer_Size.ToString("0.00"), LogHelper.LogType.Info);
                // Number of the chunk being sent, starting at 1, so the error log names the chunk
                // that failed.
                int nNumeroEnvio = 1;

                try
                {
                    using (FileStream _ZipArchiveFileHandle = new System.IO.FileStream(_ZipArchiveFile, FileMode.Open, FileAccess.Read))
                    {
                        long cByteCountAEnviar = _ZipArchiveFileHandle.Length;
                        // Each buffer holds the smaller of the remaining bytes and the chunk size.
                        // For example, a 3,200,000-byte zip with a 1,500,000-byte chunk goes out
                        // as 1,500,000, 1,500,000 and 200,000 bytes. An empty zip sends nothing
                        // and goes straight to closeFile.
                        byte[] _Buffer = new byte[Math.Min(cByteCountAEnviar, cMaxTamanhoBytesBuffer)];
                        int _ByteCount;
                        // The loop ends when no bytes remain or Read returns 0.
                        while (cByteCountAEnviar > 0 && (_ByteCount = _ZipArchiveFileHandle.Read(_Buffer, 0, Convert.ToInt32(Math.Min(cByteCountAEnviar, cMaxTamanhoBytesBuffer)))) > 0)
                        {
                            resposta respSendFile = _portalWs.sendFile(_Buffer, _token);
                            if (respSendFile.erro)
                            {
                                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Enviar Arquivo ao Portal - Resposta Servidor:" + respSendFile.mensagem, LogHelper.LogType.Erro);
                                _ZipArchiveFileHandle.Close();
                                // The stream is closed before the delete, so the file is no longer
                                // held open by this process.
                                if (!_KeepGeneratedZipFile) { File.Delete(_ZipArchiveFile); }
                                return 0;
                            }
                            nNumeroEnvio = nNumeroEnvio + 1;
                            cByteCountAEnviar = cByteCountAEnviar - _ByteCount;
                            // A new array is allocated each time, so the final, shorter chunk is
                            // sent without leftover bytes from the previous one.
                            _Buffer = new byte[Math.Min(cByteCountAEnviar, cMaxTamanhoBytesBuffer)];
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro Inesperado ao Enviar buffer do Arquivo ao Portal.(Envio nº " + nNumeroEnvio.ToString() + ")." + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                    if (!_KeepGeneratedZipFile) { File.Delete(_ZipArchiveFile); }
                    return 0;
                }

                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Fim Transmissão Binaria ao Portal.", LogHelper.LogType.Info);
                #endregion

                #region Fechar Token de Transmissão
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Inicio Fechamento do Token de Transmissão no Portal.", LogHelper.LogType.Info);
                // The hash is taken from the zip on disk after the upload and before the finally
                // below may delete it. It is sent to closeFile with the destination table and
                // script id.
                _filehashmd5 = Files.HashFile(_ZipArchiveFile);
                resposta respCloseFile;
                try
                {
                    respCloseFile = _portalWs.closeFile(_token, _TabelaDestino, _filehashmd5, _IdScriptTsql);
                }
                catch (Exception ex)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro inesperado ao executar fechamento de Token de Transmissão no Portal." + Environment.NewLine + ex.Message, LogHelper.LogType.Erro);
                    return 0;
                }
                finally
                {
                    // The zip is removed, or its path is logged when kept, whether closeFile
                    // returned or threw. A returned error is checked only after this.
                    if (!_KeepGeneratedZipFile)
                    {
                        File.Delete(_ZipArchiveFile);
                    }
                    else
                    {
                        LogHelper.Log(LogHelper.LogTarget.EventLog, String.Format("{0}{1}O Arquivo compactado com os dados Enviados ao Servidor permanece armazenado neste computador no seguinte diretório:{2}{3}", LogStamp, nl, nl, _ZipArchiveFile), LogHelper.LogType.Alerta);
                    }
                }
                if (respCloseFile.erro)
                {
                    LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Erro ao Fechar o Arquivo - " + respCloseFile.mensagem, LogHelper.LogType.Erro);
                    return 0;
                }
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Fim Fechamento do Token de Transmissão no Portal.", LogHelper.LogType.Info);
                #endregion
                LogHelper.Log(LogHelper.LogTarget.EventLog, LogStamp + nl + "Integração Finalizada com Sucesso.", LogHelper.LogType.Info);

                return 1;
            }
            finally
            {
                // A faulted WCF client is aborted, since Close on a faulted channel throws.
                // Otherwise it is closed normally.
                if (_portalWs.State == CommunicationState.Faulted) { _portalWs.Abort(); } else { _portalWs.Close(); }
            }
        }

        /// <summary>
        /// Checks the arguments in a fixed order and returns the message for the first one that
        /// fails. Validos is true, with empty text, only when all pass. Missing keys read as null,
        /// and StringDictionary keys ignore case, so -scriptid matches ScriptId.
        /// </summary>
        static String ParametrosValidos(out Boolean Validos)
        {
            Validos = false;
            string _validacoes = "";
            // TypeSGDB may be absent, but when given it must exactly match Oracle, SQLServer or
            // MySQL. A different case, such as oracle, is rejected.
            if (_argumentos["TypeSGDB"] != null && GetSGDBFromString(_argumentos["TypeSGDB"]) == SGDB.Indefinido)
            {
                _validacoes = "Valor inválido para o Parâmetro 'TypeSGDB'.";
            }
            else if (GetSGDBFromString(_argumentos["TypeSGDB"], SGDB.SQLServer) != SGDB.SQLServer && _argumentos["DbServerPort"] == null)
            {
                // Only Oracle and MySQL need an explicit port; an absent TypeSGDB counts as
                // SQLServer here.
                _validacoes = "Parâmetro 'DbServerPort' obrigatório quando 'TypeSGDB' é definido diferente de SQLServer.";
            }
            else if (_argumentos["LocalServer"] == null)
            {
                _validacoes = "Parâmetro 'LocalServer' é obrigatório.";
            }
            else if (_argumentos["DataBase"] == null)
            {
                _validacoes = "Parâmetro 'DataBase' é obrigatório.";
            }
            else if (_argumentos["dbUser"] == null)
            {
                _validacoes = "Parâmetro 'dbUser' é obrigatório.";
            }
            else if (_argumentos["dbPassword"] == null)
            {
                _validacoes = "Parâmetro 'dbPassword' é obrigatório.";
            }
            else if (_argumentos["PortalUser"] == null)
            {
                _validacoes = "Parâmetro 'PortalUser' é obrigatório.";
            }
            else if (_argumentos["PortalPassword"] == null)
            {
                _validacoes = "Parâmetro 'PortalPassword' é obrigatório.";
            }
            else if (_argumentos["ScriptId"] == null)
            {
                _validacoes = "Parâmetro 'ScriptId' é obrigatório.";
            }
            else if (_argumentos["DestinationTable"] == null)
            {
                _validacoes = "Parâmetro 'DestinationTable' é obrigatório.";
            }
            else
            {
                // These locals hide the static fields of the same names, so validation parses the
                // values without storing them.
                int _IdScriptTsql;
                if (!int.TryParse(_argumentos["ScriptId"], out _IdScriptTsql))
                {
                    _validacoes = "Parâmetro 'ScriptId' deve receber um número inteiro.";
                }
                else
                {
                    int _KeepGeneratedZipFile;
                    if (
                            _argumentos["KeepGeneratedZipFile"] != null &&
                            (
                                !int.TryParse(_argumentos["KeepGeneratedZipFile"], out _KeepGeneratedZipFile) ||
                                (_KeepGeneratedZipFile != 0 && _KeepGeneratedZipFile != 1)
                            )
                        )
                    {
                        _validacoes = "Parâmetro 'KeepGeneratedZipFile' deve receber valor 0 para não manter o arquivo de dados Gerados a partir do script, e 1 para que o arquivo seja mantido.";
                    }
                    else
                    {
                        int _DbServerPort;
                        if (_argumentos["DbServerPort"] != null && !int.TryParse(_argumentos["DbServerPort"], out _DbServerPort))
                        {
                            _validacoes = "Parâmetro 'DbServerPort' deve receber um número inteiro.";
                        }
                        else
                        {
                            Validos = true;
                        }
                    }
                }
            }
            return _validacoes;
        }

        /// <summary>
        /// Names must match exactly, case included. Anything else, null included, maps to
        /// Indefinido.
        /// </summary>
        static SGDB GetSGDBFromString(string SGDBName)
        {
            switch (SGDBName)
            {
                case "Oracle":
                    return SGDB.Oracle;
                case "SQLServer":
                    return SGDB.SQLServer;
                case "MySQL":
                    return SGDB.MySQL;
                default:
                    return SGDB.Indefinido;
            }
        }
        /// <summary>
        /// Replaces Indefinido with the given default, so an absent name and an unknown name both
        /// become the default.
        /// </summary>
        static SGDB GetSGDBFromString(string SGDBName, SGDB DefaultIfNotExists)
        {
            var _Result = GetSGDBFromString(SGDBName);
            if (_Result == SGDB.Indefinido) { _Result = DefaultIfNotExists; }
            return _Result;
        }
    }
}
