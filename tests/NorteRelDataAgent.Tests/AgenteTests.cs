extern alias portal;
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using Xunit;
using portal::ClientSendDataAgent.CosmosPortalService;
using portal::ClientSendDataAgent.PortalService;

namespace ClientSendDataAgent.Tests
{
    /// <summary>
    /// xUnit builds one Ambiente for the whole class, so every test shares the same database rows,
    /// portal process and agent config file. A test that repoints the config must put it back.
    /// </summary>
    public class AgenteTests : IClassFixture<Ambiente>
    {
        /// <summary>
        /// Holds every parameter a run needs except ScriptId, TypeSGDB and DbServerPort, so each
        /// case that appends it is left to fail on the flags placed before it.
        /// </summary>
        private const string Completo = "-LocalServer h -DataBase d -dbUser u -dbPassword p -PortalUser a -PortalPassword s -DestinationTable T";
        private readonly Ambiente _amb;

        public AgenteTests(Ambiente amb)
        {
            _amb = amb;
        }

        private static string ZipDaExecucao(string entrada)
        {
            // The first log entry carries the execution Guid as Guid de Execução:'<guid>'. A Guid
            // abc gives <temp>abc.zip, with no separator added because Path.GetTempPath already
            // ends with one; this is the path the agent reports for its zip.
            return Path.GetTempPath() + Regex.Match(entrada, "Guid de Execução:'([^']+)'").Groups[1].Value + ".zip";
        }

        [Fact]
        public void IntegracaoEnviaAsLinhasAoPortalEmVariosPacotes()
        {
            // The test name counts on the small SendBufferSize written by Ambiente.ApontarPortal.
            // Exit code 1 marks success, against 0 in the failure tests.
            var r = _amb.Integrar();

            Assert.Equal(1, r.Codigo);
            // The success message sits in the second-to-last entry, because a closing entry
            // follows it.
            Assert.EndsWith("Integração Finalizada com Sucesso.", r.Log[r.Log.Count - 2]);
            Assert.EndsWith("Execução Finalizada.", r.Log.Last());
            // Pins the text format through the whole chain. Fields are joined by ||, and the
            // separator inside nome is kept within quotes. The quotes in cidade are doubled
            // without enclosing the field, the separator inside obs becomes a space, and each NULL
            // is left empty.
            Assert.Equal(new[] { "1||\"Ana||Maria\"||Sao \"\"Paulo\"\"||a b", "2||||Rio||" }, File.ReadAllLines(Path.Combine(_amb.Saida, "CLIENTES.txt")));
            // Without KeepGeneratedZipFile the agent's zip must be gone once the run ends.
            Assert.False(File.Exists(ZipDaExecucao(r.Log[0])));
            // Every entry, the error and closing ones included, must contain the script id
            // followed by a line break.
            Assert.All(r.Log, e => Assert.Contains("Id do Script:1" + Environment.NewLine, e));
        }

        [Fact]
        public void KeepGeneratedZipFileMantemOZipENomeiaOndeNoLog()
        {
            var r = _amb.Integrar("-KeepGeneratedZipFile 1");

            string zip = ZipDaExecucao(r.Log[0]);
            Assert.Equal(1, r.Codigo);
            Assert.True(File.Exists(zip));
            // The agent reports the kept file in an entry that ends with the full zip path, on the
            // line after the directory notice.
            Assert.Contains(r.Log, e => e.EndsWith("permanece armazenado neste computador no seguinte diretório:" + Environment.NewLine + zip));
            // The agent left the zip in place, so the test removes it itself.
            File.Delete(zip);
        }

        /// <summary>
        /// Rodar passes each line alone, without Integrar's defaults, so parsing fails before any
        /// database or portal is reached.
        /// </summary>
        [Theory]
        [InlineData("-TypeSGDB Postgre " + Completo, "Valor inválido para o Parâmetro 'TypeSGDB'.")]
        [InlineData("-TypeSGDB MySQL " + Completo, "Parâmetro 'DbServerPort' obrigatório quando 'TypeSGDB' é definido diferente de SQLServer.")]
        [InlineData("-DataBase d", "Parâmetro 'LocalServer' é obrigatório.")]
        [InlineData("-LocalServer h -DataBase d -dbUser u -dbPassword p -PortalUser a -PortalPassword s -ScriptId 1", "Parâmetro 'DestinationTable' é obrigatório.")]
        [InlineData("-ScriptId x " + Completo, "Parâmetro 'ScriptId' deve receber um número inteiro.")]
        [InlineData("-ScriptId 1 -KeepGeneratedZipFile 2 " + Completo, "Parâmetro 'KeepGeneratedZipFile' deve receber valor 0 para não manter o arquivo de dados Gerados a partir do script, e 1 para que o arquivo seja mantido.")]
        [InlineData("-ScriptId 1 -TypeSGDB MySQL -DbServerPort abc " + Completo, "Parâmetro 'DbServerPort' deve receber um número inteiro.")]
        public void ArgumentosInvalidosSaoRecusados(string linha, string mensagem)
        {
            var r = _amb.Rodar(linha);

            // Exit code 0 marks a failed run.
            Assert.Equal(0, r.Codigo);
            // The parser's message follows a fixed prefix in the second-to-last entry.
            Assert.EndsWith("Erro ao Analisar Argumentos Fornecidos:" + mensagem, r.Log[r.Log.Count - 2]);
            Assert.EndsWith("Execução Finalizada.", r.Log.Last());
        }

        /// <summary>
        /// Each case puts one wrong setting ahead of Integrar's defaults. The cases are a wrong
        /// portal password, a script id with no file in the portal's scripts folder, SQL Server at
        /// an unused port, and Oracle aimed at the MariaDB port 3306. The last two are a script
        /// that queries a missing table and script 3, whose zero date fails while rows are read.
        /// </summary>
        [Theory]
        [InlineData("-PortalPassword errada", "Erro ao Efetuar requisição do Token - Resposta Servidor:")]
        [InlineData("-ScriptId 99", "Erro ao Efetuar requisição do Script - Retorno Servidor:")]
        [InlineData("-TypeSGDB SQLServer -DbServerPort {porta}", "Erro ao abrir conexão com Servidor de banco de dados")]
        [InlineData("-TypeSGDB Oracle", "Erro ao abrir conexão com Servidor de banco de dados")]
        [InlineData("-ScriptId 2", "Erro ao Executar o Script no servidor de Dados.")]
        [InlineData("-ScriptId 3", "Erro ao Extrair dados do Servidor de Banco de Dados")]
        public void RecusasDoPortalEFalhasDoBancoEncerramAIntegracao(string antes, string mensagem)
        {
            // {porta} becomes a port just released by PortaLivre, so no SQL Server is listening
            // there.
            var r = _amb.Integrar(antes.Replace("{porta}", Ambiente.PortaLivre().ToString()));

            Assert.Equal(0, r.Codigo);
            // The failure text must come right after the Dados do Log header and its dashed line.
            Assert.Contains("Dados do Log" + Environment.NewLine + "--------------------" + Environment.NewLine + mensagem, r.Log[r.Log.Count - 2]);
            Assert.EndsWith("Execução Finalizada.", r.Log.Last());
            // No text file named after the execution Guid may be left in the temp folder.
            Assert.False(File.Exists(Path.ChangeExtension(ZipDaExecucao(r.Log[0]), ".txt")));
        }

        [Theory]
        [InlineData(false, "Erro ao Enviar Arquivo ao Portal - Resposta Servidor:Pacote recusado.")]
        [InlineData(true, "Erro Inesperado ao Enviar buffer do Arquivo ao Portal.(Envio nº 1).")]
        public void FalhaNoEnvioDoZipApagaOZip(bool lanca, string mensagem)
        {
            // Hosts a second portal inside this process on a free port. Login, getScript and
            // closeFile reach a real Portal built over the fixture's folders and credentials, so
            // only sendFile fails.
            string url = "http://localhost:" + Ambiente.PortaLivre() + "/PortalService";
            ServiceHost host = new ServiceHost(new PortalQueFalhaNoEnvio(new Portal("agente", "segredo", Path.Combine(_amb.Pasta, "scripts"), _amb.Saida), lanca));
            host.AddServiceEndpoint(typeof(IPortal), new BasicHttpBinding(), url);
            host.Open();
            // This rewrites the shared config file, which is why the finally block points it back
            // even when an assertion throws.
            Ambiente.ApontarPortal(url);
            try
            {
                var r = _amb.Integrar();

                Assert.Equal(0, r.Codigo);
                Assert.Contains(mensagem, r.Log[r.Log.Count - 2]);
                // The zip must be removed even though the upload failed.
                Assert.False(File.Exists(ZipDaExecucao(r.Log[0])));
            }
            finally
            {
                // Restores the fixture's portal for the other tests in the class.
                Ambiente.ApontarPortal(_amb.Url);
                host.Close();
            }
        }

        /// <summary>
        /// Portal que recusa, ou falha ao receber, cada pacote do arquivo.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        private class PortalQueFalhaNoEnvio : IPortal
        {
            private readonly Portal _portal;
            private readonly bool _lanca;

            public PortalQueFalhaNoEnvio(Portal portal, bool lanca)
            {
                _portal = portal;
                _lanca = lanca;
            }

            /// <summary>
            /// Login and getScript pass through, so the agent holds a valid token and script before
            /// it starts sending.
            /// </summary>
            public resposta login(dto_usuario autenticacao) { return _portal.login(autenticacao); }

            public resposta getScript(int script, string token) { return _portal.getScript(script, token); }

            public resposta sendFile(byte[] arquivo, string token)
            {
                // The exception reaches the agent as a SOAP fault instead of a resposta; the
                // expected text for this case names send number 1.
                if (_lanca) { throw new IOException("Disco cheio."); }
                return new resposta { erro = true, mensagem = "Pacote recusado." };
            }

            public resposta closeFile(string token, string tabela, string md5, decimal script) { return _portal.closeFile(token, tabela, md5, script); }
        }
    }
}
