namespace Shared.ControlActivation {
    
    /// <summary>
    /// SOAP client of the registration and activation service (the generated proxy, written again from
    /// the calls of Licensing). Its address is read from the settings.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ControlActivationSoap", Namespace="http://tempuri.org/")]
    public partial class ControlActivation : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetComboDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRegDefinitionOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegActivateOperationCompleted;
        
        /// <remarks/>
        public ControlActivation() {
            this.Url = global::Shared.Properties.Settings.Default.DesktopShared_com_internetactivation_www_ControlActivation;
        }
        
        /// <remarks/>
        public event GetComboDataCompletedEventHandler GetComboDataCompleted;
        
        /// <remarks/>
        public event GetRegDefinitionCompletedEventHandler GetRegDefinitionCompleted;
        
        /// <remarks/>
        public event RegActivateCompletedEventHandler RegActivateCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetComboData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetComboData(string encFile) {
            object[] results = this.Invoke("GetComboData", new object[] {
                        encFile});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetComboDataAsync(string encFile) {
            this.GetComboDataAsync(encFile, null);
        }
        
        /// <remarks/>
        public void GetComboDataAsync(string encFile, object userState) {
            if ((this.GetComboDataOperationCompleted == null)) {
                this.GetComboDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetComboDataOperationCompleted);
            }
            this.InvokeAsync("GetComboData", new object[] {
                        encFile}, this.GetComboDataOperationCompleted, userState);
        }
        
        private void OnGetComboDataOperationCompleted(object arg) {
            if ((this.GetComboDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetComboDataCompleted(this, new GetComboDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRegDefinition", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRegDefinition(string licenseCode, string lang) {
            object[] results = this.Invoke("GetRegDefinition", new object[] {
                        licenseCode,
                        lang});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetRegDefinitionAsync(string licenseCode, string lang) {
            this.GetRegDefinitionAsync(licenseCode, lang, null);
        }
        
        /// <remarks/>
        public void GetRegDefinitionAsync(string licenseCode, string lang, object userState) {
            if ((this.GetRegDefinitionOperationCompleted == null)) {
                this.GetRegDefinitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetRegDefinitionOperationCompleted);
            }
            this.InvokeAsync("GetRegDefinition", new object[] {
                        licenseCode,
                        lang}, this.GetRegDefinitionOperationCompleted, userState);
        }
        
        private void OnGetRegDefinitionOperationCompleted(object arg) {
            if ((this.GetRegDefinitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRegDefinitionCompleted(this, new GetRegDefinitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegActivate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegActivate(string regXml, string activationData) {
            object[] results = this.Invoke("RegActivate", new object[] {
                        regXml,
                        activationData});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RegActivateAsync(string regXml, string activationData) {
            this.RegActivateAsync(regXml, activationData, null);
        }
        
        /// <remarks/>
        public void RegActivateAsync(string regXml, string activationData, object userState) {
            if ((this.RegActivateOperationCompleted == null)) {
                this.RegActivateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegActivateOperationCompleted);
            }
            this.InvokeAsync("RegActivate", new object[] {
                        regXml,
                        activationData}, this.RegActivateOperationCompleted, userState);
        }
        
        private void OnRegActivateOperationCompleted(object arg) {
            if ((this.RegActivateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegActivateCompleted(this, new RegActivateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CheckRegistrationCompletedEventHandler(object sender, CheckRegistrationCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CheckUserNameCompletedEventHandler(object sender, CheckUserNameCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetComboDataCompletedEventHandler(object sender, GetComboDataCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetRegDefinitionCompletedEventHandler(object sender, GetRegDefinitionCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetTrialComboDataCompletedEventHandler(object sender, GetTrialComboDataCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetTrialRegDefinitionCompletedEventHandler(object sender, GetTrialRegDefinitionCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void LoadTrialNotesCompletedEventHandler(object sender, LoadTrialNotesCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void RegActivateCompletedEventHandler(object sender, RegActivateCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void RegisterExistingCompletedEventHandler(object sender, RegisterExistingCompletedEventArgs e);

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void TrialRegActivateCompletedEventHandler(object sender, TrialRegActivateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetComboDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetComboDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRegDefinitionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRegDefinitionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RegActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegActivateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public partial class CheckRegistrationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CheckRegistrationCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public partial class CheckUserNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CheckUserNameCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public partial class GetTrialComboDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetTrialComboDataCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public partial class GetTrialRegDefinitionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetTrialRegDefinitionCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public partial class LoadTrialNotesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal LoadTrialNotesCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public partial class RegisterExistingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal RegisterExistingCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public partial class TrialRegActivateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal TrialRegActivateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
