// Stand-in for the NorteRel/Cosmos portal, a SOAP web service that can't be had here. It hosts the
// four operations the agent calls (login, getScript, sendFile, closeFile) with the same actions and
// data contracts, and does their work from its input: it checks the user it was started with,
// reads <scripts>/<script>.sql, gathers the chunks sent for a token, checks their MD5 and writes
// the zipped file as <output>/<tabela>.txt.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.ServiceModel;
using System.Threading;
using ClientSendDataAgent.CosmosPortalService;

namespace ClientSendDataAgent.PortalService
{
    [ServiceContract(Name = "IService", Namespace = "http://tempuri.org/")]
    public interface IPortal
    {
        [OperationContract(Action = "http://tempuri.org/IService/login", ReplyAction = "http://tempuri.org/IService/loginResponse")]
        resposta login(dto_usuario autenticacao);

        [OperationContract(Action = "http://tempuri.org/IService/getScript", ReplyAction = "http://tempuri.org/IService/getScriptResponse")]
        resposta getScript(int script, string token);

        [OperationContract(Action = "http://tempuri.org/IService/sendFile", ReplyAction = "http://tempuri.org/IService/sendFileResponse")]
        resposta sendFile(byte[] arquivo, string token);

        [OperationContract(Action = "http://tempuri.org/IService/closeFile", ReplyAction = "http://tempuri.org/IService/closeFileResponse")]
        resposta closeFile(string token, string tabela, string md5, decimal script);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Portal : IPortal
    {
        private readonly string _usuario, _senha, _pastaScripts, _pastaSaida;
        private readonly HashSet<string> _tokens = new HashSet<string>();

        public Portal(string usuario, string senha, string pastaScripts, string pastaSaida)
        {
            _usuario = usuario;
            _senha = senha;
            _pastaScripts = pastaScripts;
            _pastaSaida = pastaSaida;
        }

        public resposta login(dto_usuario autenticacao)
        {
            if (autenticacao.usuario != _usuario || autenticacao.senha != _senha)
            {
                return new resposta { erro = true, mensagem = "Usuário ou senha inválidos." };
            }
            string token = Guid.NewGuid().ToString("N");
            _tokens.Add(token);
            return new resposta { dado = token };
        }

        public resposta getScript(int script, string token)
        {
            if (!_tokens.Contains(token)) { return TokenInvalido(); }
            string arquivo = Path.Combine(_pastaScripts, script + ".sql");
            if (!File.Exists(arquivo))
            {
                return new resposta { erro = true, mensagem = "Script " + script + " não encontrado." };
            }
            return new resposta { dado = File.ReadAllText(arquivo) };
        }

        public resposta sendFile(byte[] arquivo, string token)
        {
            if (!_tokens.Contains(token)) { return TokenInvalido(); }
            Files.AppendAllBytes(ArquivoRecebido(token), arquivo);
            return new resposta();
        }

        public resposta closeFile(string token, string tabela, string md5, decimal script)
        {
            if (!_tokens.Contains(token)) { return TokenInvalido(); }
            string recebido = ArquivoRecebido(token);
            if (!File.Exists(recebido) || Files.HashFile(recebido) != md5)
            {
                return new resposta { erro = true, mensagem = "MD5 do arquivo recebido difere do informado." };
            }
            using (ZipArchive zip = ZipFile.OpenRead(recebido))
            {
                zip.GetEntry(token + ".txt").ExtractToFile(Path.Combine(_pastaSaida, tabela + ".txt"), true);
            }
            File.Delete(recebido);
            _tokens.Remove(token);
            return new resposta();
        }

        private string ArquivoRecebido(string token)
        {
            return Path.Combine(_pastaSaida, token + ".zip");
        }

        private static resposta TokenInvalido()
        {
            return new resposta { erro = true, mensagem = "Token inválido." };
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("Uso: PortalService.exe <usuario> <senha> <pasta de scripts> <pasta de saida> [url]");
                return 2;
            }
            string url = args.Length > 4 ? args[4] : "http://localhost:8733/PortalService";
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            ServiceHost host = new ServiceHost(new Portal(args[0], args[1], args[2], args[3]));
            host.AddServiceEndpoint(typeof(IPortal), binding, url);
            host.Open();
            Console.WriteLine("Portal em " + url);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
