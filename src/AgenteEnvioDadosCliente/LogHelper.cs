using System;
using System.Diagnostics;
using System.IO;

namespace ClientSendDataAgent
{
    /// <summary>
    /// Classe para gravação de log.
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Define uma categoria para operações de log.
        /// </summary>
        public enum LogType
        {
            /// <summary>
            /// Log de erro.
            /// </summary>
            Erro = 0,

            /// <summary>
            /// Log de informação.
            /// </summary>
            Info = 1,

            /// <summary>
            /// Log de alerta.
            /// </summary>
            Alerta = 2
        }

        /// <summary>
        /// Define o destino do log.
        /// </summary>
        public enum LogTarget
        {
            /// <summary>
            /// Arquivo.
            /// </summary>
            File = 0,

            /// <summary>
            /// Banco de dados.
            /// </summary>
            Database = 1,

            /// <summary>
            /// Visualizador de eventos.
            /// </summary>
            EventLog = 2
        }

        /// <summary>
        /// Nome da aplicação.
        /// </summary>
        public static string AppName { get; set; }

        /// <summary>
        /// nome do Log.
        /// </summary>
        private static string logName = "Application";

        /// <summary>
        /// Define onde o log será gravado.
        /// </summary>
        [ThreadStatic]
        private static LogBase logger = null;

        /// <summary>
        /// Log class name.
        /// </summary>
        public static string LogName
        {
            get { return logName; }
            set { logName = value; }
        }

        /// <summary>
        /// Faz a gravação do LOG.
        /// </summary>
        /// <param name="target">Destino do log.</param>
        /// <param name="message">Mensagem a ser gravada.</param>
        /// <param name="type">Tipo da mensagem a ser gravada.</param>
        public static void Log(LogTarget target, string message, LogType type = LogType.Info)
        {
            // A new logger is created on every call and kept in the thread-static field, so each
            // thread only sees the instance it created itself.
            switch (target)
            {
                case LogTarget.File:
                    logger = new FileLogger();
                    break;

                case LogTarget.Database:
                    logger = new DBLogger();
                    break;

                case LogTarget.EventLog:
                    logger = new EventLogger();
                    break;

                // An unknown target writes nothing and returns without error.
                default:
                    return;
            }

            logger.Log(message, type);
        }

        /// <summary>
        /// Cria uma fonte de evento para a aplicação.
        /// </summary>
        /// <param name="SourceName">Recebe o nome de origem do evento.</param>
        /// <param name="LogName">Nome do Log a ser criado.</param>
        public static void CreateEventLogSource(string SourceName, string LogName)
        {
            // A source can belong to only one log, so a source registered under another log is
            // removed here and recreated below under LogName. The "." means the local machine.
            if (EventLog.SourceExists(SourceName) && EventLog.LogNameFromSourceName(SourceName, ".") != LogName)
            {
                EventLog.DeleteEventSource(SourceName);
            }

            if (!EventLog.SourceExists(SourceName))
            {
                EventLog.CreateEventSource(SourceName, LogName);
            }
        }

        /// <summary>
        /// Possibilidades para registro dentro do log.
        /// </summary>
        private abstract class LogBase
        {
            /// <summary>
            /// Lock implementado para multithread.
            /// </summary>
            protected static readonly object lockObj = new object();

            /// <summary>
            /// Gravar o log.
            /// </summary>
            /// <param name="message">Mensagem que será gravada.</param>
            /// <param name="type">Tipo da mensagem.</param>
            public abstract void Log(string message, LogType type);
        }

        /// <summary>
        /// Log em arquivo de texto.
        /// </summary>
        private class FileLogger : LogBase
        {
            public string filePath = "D:\\DRAVOFENLog.txt";

            public override void Log(string message, LogType type)
            {
                // lockObj is static in LogBase, so every logger kind shares one lock and lines
                // from different threads never interleave in the file.
                lock (lockObj)
                {
                    // Passing true appends to the file and creates it if it does not exist.
                    using (StreamWriter writer = new StreamWriter(filePath, true))
                    {
                        writer.WriteLine(message);
                        writer.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Log em Visualização de Eventos do Windows.
        /// </summary>
        private class EventLogger : LogBase
        {
            public override void Log(string message, LogType type)
            {
                // AppName must be set before logging to the event log, because it is used as the
                // entry source.
                if (string.IsNullOrEmpty(LogHelper.AppName) == true)
                {
                    throw new InvalidOperationException("Propriedade AppName não inicializada.");
                }

                EventLogEntryType entryType = EventLogEntryType.Information;

                lock (lockObj)
                {
                    // Source creation needs administrative rights, so it is only tried when
                    // running as admin; otherwise the source must already exist, for example
                    // through CreateEventLogSource.
                    if (ElevatedPermissionsHelper.IsAdmin && !EventLog.SourceExists(LogHelper.AppName))
                    {
                        EventLog.CreateEventSource(LogHelper.AppName, LogHelper.LogName);
                    }

                    using (EventLog appLog = new EventLog(LogHelper.LogName))
                    {
                        appLog.Source = LogHelper.AppName;

                        // Erro maps to Error, Info to Information and Alerta to Warning; any other
                        // value keeps Information.
                        switch (type)
                        {
                            case LogType.Erro:
                                entryType = EventLogEntryType.Error;
                                break;
                            case LogType.Info:
                                entryType = EventLogEntryType.Information;
                                break;
                            case LogType.Alerta:
                                entryType = EventLogEntryType.Warning;
                                break;
                            default:
                                break;
                        }

                        appLog.WriteEntry(message, entryType);
                    }
                }
            }
        }

        /// <summary>
        /// Log em Banco de dados.
        /// </summary>
        private class DBLogger : LogBase
        {
            private string connectionString = string.Empty;

            /// <summary>
            /// Grava o Log.
            /// </summary>
            /// <param name="message">Mensagem que será gravada.</param>
            /// <param name="type">Tipo da mensagem.</param>
            public override void Log(string message, LogType type)
            {
                lock (lockObj)
                {
                }
            }
        }
    }
}
