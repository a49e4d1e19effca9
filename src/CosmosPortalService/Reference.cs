namespace ClientSendDataAgent.CosmosPortalService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="dto_usuario", Namespace="http://schemas.datacontract.org/2004/07/WEBSERVICE_INTEGRACAO.dto")]
    public partial class dto_usuario : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string senhaField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string usuarioField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string senha {
            get {
                return this.senhaField;
            }
            set {
                if ((object.ReferenceEquals(this.senhaField, value) != true)) {
                    this.senhaField = value;
                    this.RaisePropertyChanged("senha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string usuario {
            get {
                return this.usuarioField;
            }
            set {
                if ((object.ReferenceEquals(this.usuarioField, value) != true)) {
                    this.usuarioField = value;
                    this.RaisePropertyChanged("usuario");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="resposta", Namespace="http://schemas.datacontract.org/2004/07/WEBSERVICE_INTEGRACAO")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(respostaDataRow))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(respostaListagem))]
    public partial class resposta : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dadoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool erroField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mensagemField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dado {
            get {
                return this.dadoField;
            }
            set {
                if ((object.ReferenceEquals(this.dadoField, value) != true)) {
                    this.dadoField = value;
                    this.RaisePropertyChanged("dado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool erro {
            get {
                return this.erroField;
            }
            set {
                if ((this.erroField.Equals(value) != true)) {
                    this.erroField = value;
                    this.RaisePropertyChanged("erro");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mensagem {
            get {
                return this.mensagemField;
            }
            set {
                if ((object.ReferenceEquals(this.mensagemField, value) != true)) {
                    this.mensagemField = value;
                    this.RaisePropertyChanged("mensagem");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="respostaDataRow", Namespace="http://schemas.datacontract.org/2004/07/WEBSERVICE_INTEGRACAO")]
    public partial class respostaDataRow : resposta {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Data.DataTable DataRowField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Data.DataTable DataRow {
            get {
                return this.DataRowField;
            }
            set {
                if ((object.ReferenceEquals(this.DataRowField, value) != true)) {
                    this.DataRowField = value;
                    this.RaisePropertyChanged("DataRow");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="respostaListagem", Namespace="http://schemas.datacontract.org/2004/07/WEBSERVICE_INTEGRACAO")]
    public partial class respostaListagem : resposta {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> listaField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> lista {
            get {
                return this.listaField;
            }
            set {
                if ((object.ReferenceEquals(this.listaField, value) != true)) {
                    this.listaField = value;
                    this.RaisePropertyChanged("lista");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="dto_empresa_script", Namespace="http://schemas.datacontract.org/2004/07/WEBSERVICE_INTEGRACAO")]
    public partial class dto_empresa_script : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [global::System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DestinationTableField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool KeepGeneratedZipFileField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string conteudoField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataBaseHostField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataBaseNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> dataBasePortField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataBaseTypeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataBaseUserNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dataBaseUserPasswordField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal empresaField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string nomeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string portalPasswordField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string portalUserNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private decimal scriptField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DestinationTable {
            get {
                return this.DestinationTableField;
            }
            set {
                if ((object.ReferenceEquals(this.DestinationTableField, value) != true)) {
                    this.DestinationTableField = value;
                    this.RaisePropertyChanged("DestinationTable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool KeepGeneratedZipFile {
            get {
                return this.KeepGeneratedZipFileField;
            }
            set {
                if ((this.KeepGeneratedZipFileField.Equals(value) != true)) {
                    this.KeepGeneratedZipFileField = value;
                    this.RaisePropertyChanged("KeepGeneratedZipFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string conteudo {
            get {
                return this.conteudoField;
            }
            set {
                if ((object.ReferenceEquals(this.conteudoField, value) != true)) {
                    this.conteudoField = value;
                    this.RaisePropertyChanged("conteudo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dataBaseHost {
            get {
                return this.dataBaseHostField;
            }
            set {
                if ((object.ReferenceEquals(this.dataBaseHostField, value) != true)) {
                    this.dataBaseHostField = value;
                    this.RaisePropertyChanged("dataBaseHost");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dataBaseName {
            get {
                return this.dataBaseNameField;
            }
            set {
                if ((object.ReferenceEquals(this.dataBaseNameField, value) != true)) {
                    this.dataBaseNameField = value;
                    this.RaisePropertyChanged("dataBaseName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> dataBasePort {
            get {
                return this.dataBasePortField;
            }
            set {
                if ((this.dataBasePortField.Equals(value) != true)) {
                    this.dataBasePortField = value;
                    this.RaisePropertyChanged("dataBasePort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dataBaseType {
            get {
                return this.dataBaseTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.dataBaseTypeField, value) != true)) {
                    this.dataBaseTypeField = value;
                    this.RaisePropertyChanged("dataBaseType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dataBaseUserName {
            get {
                return this.dataBaseUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.dataBaseUserNameField, value) != true)) {
                    this.dataBaseUserNameField = value;
                    this.RaisePropertyChanged("dataBaseUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dataBaseUserPassword {
            get {
                return this.dataBaseUserPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.dataBaseUserPasswordField, value) != true)) {
                    this.dataBaseUserPasswordField = value;
                    this.RaisePropertyChanged("dataBaseUserPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal empresa {
            get {
                return this.empresaField;
            }
            set {
                if ((this.empresaField.Equals(value) != true)) {
                    this.empresaField = value;
                    this.RaisePropertyChanged("empresa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string nome {
            get {
                return this.nomeField;
            }
            set {
                if ((object.ReferenceEquals(this.nomeField, value) != true)) {
                    this.nomeField = value;
                    this.RaisePropertyChanged("nome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string portalPassword {
            get {
                return this.portalPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.portalPasswordField, value) != true)) {
                    this.portalPasswordField = value;
                    this.RaisePropertyChanged("portalPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string portalUserName {
            get {
                return this.portalUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.portalUserNameField, value) != true)) {
                    this.portalUserNameField = value;
                    this.RaisePropertyChanged("portalUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal script {
            get {
                return this.scriptField;
            }
            set {
                if ((this.scriptField.Equals(value) != true)) {
                    this.scriptField = value;
                    this.RaisePropertyChanged("script");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

namespace ClientSendDataAgent.CosmosPortalService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CosmosPortalService.IService")]
    public interface IService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/login", ReplyAction="http://tempuri.org/IService/loginResponse")]
        ClientSendDataAgent.CosmosPortalService.resposta login(ClientSendDataAgent.CosmosPortalService.dto_usuario autenticacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/login", ReplyAction="http://tempuri.org/IService/loginResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> loginAsync(ClientSendDataAgent.CosmosPortalService.dto_usuario autenticacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/tokenTransacao", ReplyAction="http://tempuri.org/IService/tokenTransacaoResponse")]
        ClientSendDataAgent.CosmosPortalService.resposta tokenTransacao(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/tokenTransacao", ReplyAction="http://tempuri.org/IService/tokenTransacaoResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> tokenTransacaoAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/getScriptWithVariablesIdentified", ReplyAction="http://tempuri.org/IService/getScriptWithVariablesIdentifiedResponse")]
        ClientSendDataAgent.CosmosPortalService.respostaDataRow getScriptWithVariablesIdentified(int script, string token, string IdentificadorAgente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/getScriptWithVariablesIdentified", ReplyAction="http://tempuri.org/IService/getScriptWithVariablesIdentifiedResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.respostaDataRow> getScriptWithVariablesIdentifiedAsync(int script, string token, string IdentificadorAgente);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/getScriptWithVariables", ReplyAction="http://tempuri.org/IService/getScriptWithVariablesResponse")]
        ClientSendDataAgent.CosmosPortalService.respostaDataRow getScriptWithVariables(int script, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/getScriptWithVariables", ReplyAction="http://tempuri.org/IService/getScriptWithVariablesResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.respostaDataRow> getScriptWithVariablesAsync(int script, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/getScript", ReplyAction="http://tempuri.org/IService/getScriptResponse")]
        ClientSendDataAgent.CosmosPortalService.resposta getScript(int script, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/getScript", ReplyAction="http://tempuri.org/IService/getScriptResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> getScriptAsync(int script, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/listScript", ReplyAction="http://tempuri.org/IService/listScriptResponse")]
        ClientSendDataAgent.CosmosPortalService.respostaListagem listScript(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/listScript", ReplyAction="http://tempuri.org/IService/listScriptResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.respostaListagem> listScriptAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/sendFile", ReplyAction="http://tempuri.org/IService/sendFileResponse")]
        ClientSendDataAgent.CosmosPortalService.resposta sendFile(byte[] arquivo, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/sendFile", ReplyAction="http://tempuri.org/IService/sendFileResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> sendFileAsync(byte[] arquivo, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/closeFile", ReplyAction="http://tempuri.org/IService/closeFileResponse")]
        ClientSendDataAgent.CosmosPortalService.resposta closeFile(string token, string tabela, string md5, decimal script);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/closeFile", ReplyAction="http://tempuri.org/IService/closeFileResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> closeFileAsync(string token, string tabela, string md5, decimal script);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/sendScript", ReplyAction="http://tempuri.org/IService/sendScriptResponse")]
        ClientSendDataAgent.CosmosPortalService.resposta sendScript(string script, string nome, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/sendScript", ReplyAction="http://tempuri.org/IService/sendScriptResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> sendScriptAsync(string script, string nome, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/deleteFile", ReplyAction="http://tempuri.org/IService/deleteFileResponse")]
        ClientSendDataAgent.CosmosPortalService.resposta deleteFile(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/deleteFile", ReplyAction="http://tempuri.org/IService/deleteFileResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> deleteFileAsync(string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/configBuscaCompleta", ReplyAction="http://tempuri.org/IService/configBuscaCompletaResponse")]
        ClientSendDataAgent.CosmosPortalService.dto_empresa_script configBuscaCompleta(int script, string token);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService/configBuscaCompleta", ReplyAction="http://tempuri.org/IService/configBuscaCompletaResponse")]
        System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.dto_empresa_script> configBuscaCompletaAsync(int script, string token);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IServiceChannel : ClientSendDataAgent.CosmosPortalService.IService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceClient : System.ServiceModel.ClientBase<ClientSendDataAgent.CosmosPortalService.IService>, ClientSendDataAgent.CosmosPortalService.IService {
        
        public ServiceClient() {
        }
        
        public ServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ClientSendDataAgent.CosmosPortalService.resposta login(ClientSendDataAgent.CosmosPortalService.dto_usuario autenticacao) {
            return base.Channel.login(autenticacao);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> loginAsync(ClientSendDataAgent.CosmosPortalService.dto_usuario autenticacao) {
            return base.Channel.loginAsync(autenticacao);
        }
        
        public ClientSendDataAgent.CosmosPortalService.resposta tokenTransacao(string token) {
            return base.Channel.tokenTransacao(token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> tokenTransacaoAsync(string token) {
            return base.Channel.tokenTransacaoAsync(token);
        }
        
        public ClientSendDataAgent.CosmosPortalService.respostaDataRow getScriptWithVariablesIdentified(int script, string token, string IdentificadorAgente) {
            return base.Channel.getScriptWithVariablesIdentified(script, token, IdentificadorAgente);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.respostaDataRow> getScriptWithVariablesIdentifiedAsync(int script, string token, string IdentificadorAgente) {
            return base.Channel.getScriptWithVariablesIdentifiedAsync(script, token, IdentificadorAgente);
        }
        
        public ClientSendDataAgent.CosmosPortalService.respostaDataRow getScriptWithVariables(int script, string token) {
            return base.Channel.getScriptWithVariables(script, token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.respostaDataRow> getScriptWithVariablesAsync(int script, string token) {
            return base.Channel.getScriptWithVariablesAsync(script, token);
        }
        
        public ClientSendDataAgent.CosmosPortalService.resposta getScript(int script, string token) {
            return base.Channel.getScript(script, token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> getScriptAsync(int script, string token) {
            return base.Channel.getScriptAsync(script, token);
        }
        
        public ClientSendDataAgent.CosmosPortalService.respostaListagem listScript(string token) {
            return base.Channel.listScript(token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.respostaListagem> listScriptAsync(string token) {
            return base.Channel.listScriptAsync(token);
        }
        
        public ClientSendDataAgent.CosmosPortalService.resposta sendFile(byte[] arquivo, string token) {
            return base.Channel.sendFile(arquivo, token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> sendFileAsync(byte[] arquivo, string token) {
            return base.Channel.sendFileAsync(arquivo, token);
        }
        
        public ClientSendDataAgent.CosmosPortalService.resposta closeFile(string token, string tabela, string md5, decimal script) {
            return base.Channel.closeFile(token, tabela, md5, script);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> closeFileAsync(string token, string tabela, string md5, decimal script) {
            return base.Channel.closeFileAsync(token, tabela, md5, script);
        }
        
        public ClientSendDataAgent.CosmosPortalService.resposta sendScript(string script, string nome, string token) {
            return base.Channel.sendScript(script, nome, token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> sendScriptAsync(string script, string nome, string token) {
            return base.Channel.sendScriptAsync(script, nome, token);
        }
        
        public ClientSendDataAgent.CosmosPortalService.resposta deleteFile(string token) {
            return base.Channel.deleteFile(token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.resposta> deleteFileAsync(string token) {
            return base.Channel.deleteFileAsync(token);
        }
        
        public ClientSendDataAgent.CosmosPortalService.dto_empresa_script configBuscaCompleta(int script, string token) {
            return base.Channel.configBuscaCompleta(script, token);
        }
        
        public System.Threading.Tasks.Task<ClientSendDataAgent.CosmosPortalService.dto_empresa_script> configBuscaCompletaAsync(int script, string token) {
            return base.Channel.configBuscaCompletaAsync(script, token);
        }
    }
}
