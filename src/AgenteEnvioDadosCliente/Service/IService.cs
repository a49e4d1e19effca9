using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using ClientSendDataAgent.CosmosPortalService;

namespace ClientSendDataAgent.NorteRelPortalService
{
    /// <summary>
    /// Interface de serviço WCF.
    /// </summary>
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(ConfigurationName = "NorteRelPortalService.IService")]
    public interface IService
    {
        /// <summary>
        /// Efetua a autenticação de usuário no serviço.
        /// </summary>
        /// <param name="autenticacao">
        /// Usuário e Senha para autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json contendo o token.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/login", ReplyAction = "http://tempuri.org/IService/loginResponse")]
        resposta login(dto_usuario autenticacao);

        /// <summary>
        /// Efetua a autenticação de usuário no serviço assincronamente.
        /// </summary>
        /// <param name="autenticacao">
        /// Usuário e Senha para autenticação assincronamente.
        /// </param>
        /// <returns>
        /// Deve retornar um json contendo o token.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/login", ReplyAction = "http://tempuri.org/IService/loginResponse")]
        Task<resposta> loginAsync(dto_usuario autenticacao);

        /// <summary>
        /// Recupera um determinado script de extração de dados.
        /// </summary>
        /// <param name="script">
        /// ID do script que se deseja recuperar.
        /// </param>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json contendo o script a ser executado.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/getScript", ReplyAction = "http://tempuri.org/IService/getScriptResponse")]
        resposta getScript(int script, string token);

        /// <summary>
        /// Recupera um determinado script de extração de dados Assincronamente.
        /// </summary>
        /// <param name="script">
        /// ID do script que se deseja recuperar.
        /// </param>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json contendo o script a ser executado.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/getScript", ReplyAction = "http://tempuri.org/IService/getScriptResponse")]
        Task<resposta> getScriptAsync(int script, string token);

        /// <summary>
        /// Faz a requisição da lista de scripts.
        /// </summary>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com a lista de scripts de extração.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/listScript", ReplyAction = "http://tempuri.org/IService/listScriptResponse")]
        resposta listScript(string token);

        /// <summary>
        /// Faz a requisição da lista de scripts assincronamente.
        /// </summary>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com a lista de scripts de extração.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/listScript", ReplyAction = "http://tempuri.org/IService/listScriptResponse")]
        Task<resposta> listScriptAsync(string token);

        /// <summary>
        /// Envia os arquivos em pacotes de 8 kbytes conforme solicitado
        /// pelo cliente (extrator de dados).
        /// </summary>
        /// <param name="arquivo">
        /// Pacote de 8 kbytes codificado em base64.
        /// </param>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um booleano indicando sucesso na operação.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/sendFile", ReplyAction = "http://tempuri.org/IService/sendFileResponse")]
        resposta sendFile(byte[] arquivo, string token);

        /// <summary>
        /// Envia os arquivos em pacotes de 8 kbytes conforme solicitado
        /// pelo cliente (extrator de dados) assincronamente.
        /// </summary>
        /// <param name="arquivo">
        /// Pacote de 8 kbytes codificado em base64.
        /// </param>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um booleano indicando sucesso na operação.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/sendFile", ReplyAction = "http://tempuri.org/IService/sendFileResponse")]
        Task<resposta> sendFileAsync(byte[] arquivo, string token);

        /// <summary>
        /// Informa o final de um arquivo a ser enviado. Ou seja, confirma ao
        /// servidor que o arquivo de determinado tamanho foi completamente
        /// enviado. Envia também o MD5 para conferência.
        /// </summary>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <param name="tabela">
        /// Tabela que será manipulada
        /// </param>
        /// <param name="md5">
        /// MD5 para autenticação do arquivo.
        /// </param>
        /// <param name="script">
        /// Script utilizado para geração do arquivo.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um booleano indicando sucesso na operação.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/closeFile", ReplyAction = "http://tempuri.org/IService/closeFileResponse")]
        resposta closeFile(string token, string tabela, string md5, decimal script);

        /// <summary>
        /// Informa o final de um arquivo a ser enviado. Ou seja, confirma ao
        /// servidor que o arquivo de determinado tamanho foi completamente
        /// enviado. Envia também o MD5 para conferência de forma assincrona.
        /// </summary>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <param name="tabela">
        /// Tabela que será manipulada
        /// </param>
        /// <param name="md5">
        /// MD5 para autenticação do arquivo.
        /// </param>
        /// <param name="script">
        /// Script utilizado para geração do arquivo.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um booleano indicando sucesso na operação.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/closeFile", ReplyAction = "http://tempuri.org/IService/closeFileResponse")]
        Task<resposta> closeFileAsync(string token, string tabela, string md5, decimal script);

        /// <summary>
        /// Envia o script SQL para gerar o arquivo no servidor.
        /// </summary>
        /// <param name="script">A string contendo o SQL.</param>
        /// <param name="nome">Nome da tabela a qual o script se refere.</param>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um inteiro indicando o ID do arquivo gerado.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/sendScript", ReplyAction = "http://tempuri.org/IService/sendScriptResponse")]
        resposta sendScript(string script, string nome, string token);

        /// <summary>
        /// Envia o script SQL para gerar o arquivo no servidor de forma assincrona.
        /// </summary>
        /// <param name="script">A string contendo o SQL.</param>
        /// <param name="nome">Nome da tabela a qual o script se refere.</param>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um inteiro indicando o ID do arquivo gerado.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/sendScript", ReplyAction = "http://tempuri.org/IService/sendScriptResponse")]
        Task<resposta> sendScriptAsync(string script, string nome, string token);

        /// <summary>
        /// Solicita a exclusão do arquivo no servidor.
        /// </summary>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um booleano indicando sucesso na operação.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/deleteFile", ReplyAction = "http://tempuri.org/IService/deleteFileResponse")]
        resposta deleteFile(string token);

        /// <summary>
        /// Solicita a exclusão do arquivo no servidor de forma assincrona.
        /// </summary>
        /// <param name="token">
        /// Token obtido através do serviço de autenticação.
        /// </param>
        /// <returns>
        /// Deve retornar um json com um booleano indicando sucesso na operação.
        /// </returns>
        [OperationContract(Action = "http://tempuri.org/IService/deleteFile", ReplyAction = "http://tempuri.org/IService/deleteFileResponse")]
        Task<resposta> deleteFileAsync(string token);
    }
}
