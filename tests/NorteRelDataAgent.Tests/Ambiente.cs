using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using MySql.Data.MySqlClient;
using Xunit;

namespace ClientSendDataAgent.Tests
{
    /// <summary>
    /// A tabela e os scripts no MariaDB, o substituto do portal numa porta livre e a configuração do agente apontada para ele.
    /// </summary>
    public class Ambiente : IDisposable
    {
        public const string Banco = "agent_test";
        /// <summary>
        /// Row 1 casts to a normal date and row 2 to the zero date. The query serves as script 3
        /// here and, in RegrasTests, as the query whose second row fails to convert.
        /// </summary>
        public const string ZeroDate = "SELECT n, CAST(IF(n = 2, '0000-00-00', '2020-01-31') AS DATE) FROM (SELECT 1 AS n UNION ALL SELECT 2) t ORDER BY n";
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A fresh Guid keeps each fixture's files apart from any other run's.
        /// </summary>
        public readonly string Pasta = Path.Combine(Path.GetTempPath(), "agente-" + Guid.NewGuid().ToString("N"));
        public string Saida { get { return Path.Combine(Pasta, "saida"); } }
        public readonly string Url = "http://localhost:" + PortaLivre() + "/PortalService";
        private readonly Process _portal;

        public Ambiente()
        {
            Directory.CreateDirectory(Saida);
            Directory.CreateDirectory(Path.Combine(Pasta, "scripts"));
            // Scripts are named <id>.sql, the name Portal.getScript looks up.
            File.WriteAllText(Path.Combine(Pasta, "scripts", "1.sql"), "SELECT id, nome, cidade, obs FROM clientes ORDER BY id");
            File.WriteAllText(Path.Combine(Pasta, "scripts", "2.sql"), "SELECT * FROM tabela_inexistente");
            File.WriteAllText(Path.Combine(Pasta, "scripts", "3.sql"), ZeroDate);
            using (MySqlConnection conn = new MySqlConnection("Server=127.0.0.1;Port=3306;Database=" + Banco + ";User ID=agent;Password=agent"))
            {
                conn.Open();
                // Row 1 puts the separator in nome and obs and quotes in cidade, and row 2 holds
                // NULLs; AgenteTests expects exactly these in CLIENTES.txt. Dropping the table
                // first gives the same rows on every run.
                new MySqlCommand("DROP TABLE IF EXISTS clientes; CREATE TABLE clientes (id INT, nome VARCHAR(50), cidade VARCHAR(50), obs VARCHAR(50));" +
                    "INSERT INTO clientes VALUES (1, 'Ana||Maria', 'Sao \"Paulo\"', 'a||b'), (2, NULL, 'Rio', NULL);", conn).ExecuteNonQuery();
            }

            // Arguments follow PortalService's order: user, password, scripts folder, output
            // folder, url.
            _portal = Process.Start(new ProcessStartInfo("mono", string.Join(" ", Path.Combine(Bin, "PortalService.exe"), "agente", "segredo", Path.Combine(Pasta, "scripts"), Saida, Url))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            // The portal prints Portal em only after its host opens. Blocking on this read keeps
            // the tests from starting before the service is listening.
            Assert.StartsWith("Portal em", _portal.StandardOutput.ReadLine());
            ApontarPortal(Url);
        }

        /// <summary>
        /// Aponta a configuração do agente para o portal na url dada, com pacotes de 100 bytes.
        /// </summary>
        public static void ApontarPortal(string url)
        {
            // The config sits next to the agent in the test output folder and is rewritten in
            // place, so the change holds for every later run until it is changed again. Single
            // throws if either key is missing or repeated.
            string config = Path.Combine(Bin, "NorteRelDataAgent.exe.config");
            XDocument doc = XDocument.Load(config);
            doc.Descendants("add").Single(e => (string)e.Attribute("key") == "UrlPortalService").SetAttributeValue("value", url);
            doc.Descendants("add").Single(e => (string)e.Attribute("key") == "SendBufferSize").SetAttributeValue("value", "0.0001");
            doc.Save(config);
        }

        public static int PortaLivre()
        {
            // Port 0 makes the system pick an unused port, and stopping the listener frees it for
            // the caller.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        /// <summary>
        /// Roda o agente com a linha dada e devolve o código de saída e as mensagens do Log de Eventos, em ordem.
        /// </summary>
        public (int Codigo, List<string> Log) Rodar(string linha)
        {
            // A fresh folder per run keeps entries from earlier runs out of the result.
            string eventos = Path.Combine(Pasta, "eventlog-" + Guid.NewGuid().ToString("N"));
            ProcessStartInfo psi = new ProcessStartInfo("mono", Path.Combine(Bin, "NorteRelDataAgent.exe") + " " + linha) { UseShellExecute = false };
            // Mono's local event log type writes each entry as a file under this folder.
            psi.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + eventos;
            using (Process p = Process.Start(psi))
            {
                // Allows two minutes at most, so a hung agent fails the test instead of stalling
                // it.
                Assert.True(p.WaitForExit(120000));
                // Entries are files named by number under Selnerel. Sorting by the parsed number
                // puts 10.log after 9.log, where text order would put it before 2.log. TrimEnd
                // strips trailing whitespace so the EndsWith checks line up.
                List<string> log = Directory.GetFiles(Path.Combine(eventos, "Selnerel"), "*.log")
                    .OrderBy(f => int.Parse(Path.GetFileNameWithoutExtension(f)))
                    .Select(f => File.ReadAllText(f).TrimEnd()).ToList();
                return (p.ExitCode, log);
            }
        }

        /// <summary>
        /// Roda uma integração completa com o MySQL e o portal; os argumentos dados vêm antes e prevalecem.
        /// </summary>
        public (int Codigo, List<string> Log) Integrar(string antes = "")
        {
            // The agent's parser keeps the first value of a repeated flag (RegrasTests shows -a 1
            // followed by -a 9 giving 1), which is why flags put in front win.
            return Rodar(antes + " -TypeSGDB MySQL -LocalServer 127.0.0.1 -DbServerPort 3306 -DataBase " + Banco +
                " -dbUser agent -dbPassword agent -PortalUser agente -PortalPassword segredo -ScriptId 1 -DestinationTable CLIENTES");
        }

        public void Dispose()
        {
            _portal.Kill();
            Directory.Delete(Pasta, true);
        }
    }
}
