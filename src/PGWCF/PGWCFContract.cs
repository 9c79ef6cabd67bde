#pragma warning disable 1591
namespace IxtaVel.PG.PGWCF {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="PGWCF.PGWCF")]
    public interface PGWCF {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/DoWork", ReplyAction="http://tempuri.org/PGWCF/DoWorkResponse")]
        System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState);
        
        void EndDoWork(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/ReadEncryptedFile", ReplyAction="http://tempuri.org/PGWCF/ReadEncryptedFileResponse")]
        System.IAsyncResult BeginReadEncryptedFile(string strFilePath, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndReadEncryptedFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetPGDiscalimer", ReplyAction="http://tempuri.org/PGWCF/GetPGDiscalimerResponse")]
        System.IAsyncResult BeginGetPGDiscalimer(string strDisclaimerId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetPGDiscalimer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetAllowedBankDetails", ReplyAction="http://tempuri.org/PGWCF/GetAllowedBankDetailsResponse")]
        System.IAsyncResult BeginGetAllowedBankDetails(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetAllowedBankDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetFundsReport", ReplyAction="http://tempuri.org/PGWCF/GetFundsReportResponse")]
        System.IAsyncResult BeginGetFundsReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetFundsReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetPayoutReport", ReplyAction="http://tempuri.org/PGWCF/GetPayoutReportResponse")]
        System.IAsyncResult BeginGetPayoutReport(string strRequest, string strOCToken, string strOCTransactionId, int intRecordsCount, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetPayoutReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetFundAllocationReport", ReplyAction="http://tempuri.org/PGWCF/GetFundAllocationReportResponse")]
        System.IAsyncResult BeginGetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetFundAllocationReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetFundWithdrawReport", ReplyAction="http://tempuri.org/PGWCF/GetFundWithdrawReportResponse")]
        System.IAsyncResult BeginGetFundWithdrawReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetFundWithdrawReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetPGProductBankDetails", ReplyAction="http://tempuri.org/PGWCF/GetPGProductBankDetailsResponse")]
        System.IAsyncResult BeginGetPGProductBankDetails(string strUserId, string strGroupCode, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetPGProductBankDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetProducts", ReplyAction="http://tempuri.org/PGWCF/GetProductsResponse")]
        System.IAsyncResult BeginGetProducts(string strRequest, string strOCToken, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetProducts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/SubmitPayoutRequest", ReplyAction="http://tempuri.org/PGWCF/SubmitPayoutRequestResponse")]
        System.IAsyncResult BeginSubmitPayoutRequest(string strRequest, string strOCToken, string strSelectedExchange, string strNarration, string strAmount, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSubmitPayoutRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetAllocationProducts", ReplyAction="http://tempuri.org/PGWCF/GetAllocationProductsResponse")]
        System.IAsyncResult BeginGetAllocationProducts(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetAllocationProducts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetWithdrawalProducts", ReplyAction="http://tempuri.org/PGWCF/GetWithdrawalProductsResponse")]
        System.IAsyncResult BeginGetWithdrawalProducts(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetWithdrawalProducts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/SubmitAllocationRequest", ReplyAction="http://tempuri.org/PGWCF/SubmitAllocationRequestResponse")]
        System.IAsyncResult BeginSubmitAllocationRequest(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSubmitAllocationRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/SubmitWithdrawalRequest", ReplyAction="http://tempuri.org/PGWCF/SubmitWithdrawalRequestResponse")]
        System.IAsyncResult BeginSubmitWithdrawalRequest(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndSubmitWithdrawalRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/GetBanksForTransReport", ReplyAction="http://tempuri.org/PGWCF/GetBanksForTransReportResponse")]
        System.IAsyncResult BeginGetBanksForTransReport(System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndGetBanksForTransReport(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/CancelWithdrawalRequest", ReplyAction="http://tempuri.org/PGWCF/CancelWithdrawalRequestResponse")]
        System.IAsyncResult BeginCancelWithdrawalRequest(string strRequest, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndCancelWithdrawalRequest(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/PGWCF/ValidateHoldReleaseTran", ReplyAction="http://tempuri.org/PGWCF/ValidateHoldReleaseTranResponse")]
        System.IAsyncResult BeginValidateHoldReleaseTran(string strRequest, string strBankId, string strProductId, double dPrice, bool blIsHold, bool blIsRelease, System.AsyncCallback callback, object asyncState);
        
        WebGenericResponse EndValidateHoldReleaseTran(System.IAsyncResult result);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ReadEncryptedFileCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ReadEncryptedFileCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetPGDiscalimerCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetPGDiscalimerCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetAllowedBankDetailsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAllowedBankDetailsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetFundsReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetFundsReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetPayoutReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetPayoutReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetFundAllocationReportCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetFundAllocationReportCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetProductsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetProductsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SubmitPayoutRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SubmitPayoutRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class GetAllocationProductsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public GetAllocationProductsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class SubmitWithdrawalRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SubmitWithdrawalRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class CancelWithdrawalRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CancelWithdrawalRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public WebGenericResponse Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((WebGenericResponse)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
