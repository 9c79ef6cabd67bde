namespace IxtaVel.PG.PGWCF {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PGWCFClient : System.ServiceModel.ClientBase<PGWCF>, PGWCF {
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginDoWorkDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndDoWorkDelegate;
        
        private System.Threading.SendOrPostCallback onDoWorkCompletedDelegate;

        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginReadEncryptedFileDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndReadEncryptedFileDelegate;
        
        private System.Threading.SendOrPostCallback onReadEncryptedFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetPGDiscalimerDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetPGDiscalimerDelegate;
        
        private System.Threading.SendOrPostCallback onGetPGDiscalimerCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetAllowedBankDetailsDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetAllowedBankDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllowedBankDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetFundsReportDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetFundsReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetFundsReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetPayoutReportDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetPayoutReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetPayoutReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetFundAllocationReportDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetFundAllocationReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetFundAllocationReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetFundWithdrawReportDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetFundWithdrawReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetFundWithdrawReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetPGProductBankDetailsDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetPGProductBankDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onGetPGProductBankDetailsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetProductsDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetProductsDelegate;
        
        private System.Threading.SendOrPostCallback onGetProductsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginSubmitPayoutRequestDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndSubmitPayoutRequestDelegate;
        
        private System.Threading.SendOrPostCallback onSubmitPayoutRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetAllocationProductsDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetAllocationProductsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllocationProductsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetWithdrawalProductsDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetWithdrawalProductsDelegate;
        
        private System.Threading.SendOrPostCallback onGetWithdrawalProductsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginSubmitAllocationRequestDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndSubmitAllocationRequestDelegate;
        
        private System.Threading.SendOrPostCallback onSubmitAllocationRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginSubmitWithdrawalRequestDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndSubmitWithdrawalRequestDelegate;
        
        private System.Threading.SendOrPostCallback onSubmitWithdrawalRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginGetBanksForTransReportDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndGetBanksForTransReportDelegate;
        
        private System.Threading.SendOrPostCallback onGetBanksForTransReportCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginCancelWithdrawalRequestDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndCancelWithdrawalRequestDelegate;
        
        private System.Threading.SendOrPostCallback onCancelWithdrawalRequestCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginValidateHoldReleaseTranDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndValidateHoldReleaseTranDelegate;
        
        private System.Threading.SendOrPostCallback onValidateHoldReleaseTranCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public PGWCFClient() {
        }
        
        public PGWCFClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PGWCFClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PGWCFClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PGWCFClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an" +
                            " HttpCookieContainerBindingElement.");
                }
            }
        }

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DoWorkCompleted;
        
        public event System.EventHandler<ReadEncryptedFileCompletedEventArgs> ReadEncryptedFileCompleted;
        
        public event System.EventHandler<GetPGDiscalimerCompletedEventArgs> GetPGDiscalimerCompleted;
        
        public event System.EventHandler<GetAllowedBankDetailsCompletedEventArgs> GetAllowedBankDetailsCompleted;
        
        public event System.EventHandler<GetFundsReportCompletedEventArgs> GetFundsReportCompleted;
        
        public event System.EventHandler<GetPayoutReportCompletedEventArgs> GetPayoutReportCompleted;
        
        public event System.EventHandler<GetFundAllocationReportCompletedEventArgs> GetFundAllocationReportCompleted;
        
        public event System.EventHandler<GetFundWithdrawReportCompletedEventArgs> GetFundWithdrawReportCompleted;
        
        public event System.EventHandler<GetPGProductBankDetailsCompletedEventArgs> GetPGProductBankDetailsCompleted;
        
        public event System.EventHandler<GetProductsCompletedEventArgs> GetProductsCompleted;
        
        public event System.EventHandler<SubmitPayoutRequestCompletedEventArgs> SubmitPayoutRequestCompleted;
        
        public event System.EventHandler<GetAllocationProductsCompletedEventArgs> GetAllocationProductsCompleted;
        
        public event System.EventHandler<GetWithdrawalProductsCompletedEventArgs> GetWithdrawalProductsCompleted;
        
        public event System.EventHandler<SubmitAllocationRequestCompletedEventArgs> SubmitAllocationRequestCompleted;
        
        public event System.EventHandler<SubmitWithdrawalRequestCompletedEventArgs> SubmitWithdrawalRequestCompleted;
        
        public event System.EventHandler<GetBanksForTransReportCompletedEventArgs> GetBanksForTransReportCompleted;
        
        public event System.EventHandler<CancelWithdrawalRequestCompletedEventArgs> CancelWithdrawalRequestCompleted;
        
        public event System.EventHandler<ValidateHoldReleaseTranCompletedEventArgs> ValidateHoldReleaseTranCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginDoWork(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDoWork(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void PGWCF.EndDoWork(System.IAsyncResult result) {
            base.Channel.EndDoWork(result);
        }
        
        private System.IAsyncResult OnBeginDoWork(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((PGWCF)(this)).BeginDoWork(callback, asyncState);
        }
        
        private object[] OnEndDoWork(System.IAsyncResult result) {
            ((PGWCF)(this)).EndDoWork(result);
            return null;
        }
        
        private void OnDoWorkCompleted(object state) {
            if ((this.DoWorkCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.DoWorkCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DoWorkAsync() {
            this.DoWorkAsync(null);
        }
        
        public void DoWorkAsync(object userState) {
            if ((this.onBeginDoWorkDelegate == null)) {
                this.onBeginDoWorkDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginDoWork);
            }
            if ((this.onEndDoWorkDelegate == null)) {
                this.onEndDoWorkDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndDoWork);
            }
            if ((this.onDoWorkCompletedDelegate == null)) {
                this.onDoWorkCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDoWorkCompleted);
            }
            base.InvokeAsync(this.onBeginDoWorkDelegate, null, this.onEndDoWorkDelegate, this.onDoWorkCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginReadEncryptedFile(string strFilePath, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginReadEncryptedFile(strFilePath, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndReadEncryptedFile(System.IAsyncResult result) {
            return base.Channel.EndReadEncryptedFile(result);
        }
        
        private System.IAsyncResult OnBeginReadEncryptedFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strFilePath = ((string)(inValues[0]));
            return ((PGWCF)(this)).BeginReadEncryptedFile(strFilePath, callback, asyncState);
        }
        
        private object[] OnEndReadEncryptedFile(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndReadEncryptedFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnReadEncryptedFileCompleted(object state) {
            if ((this.ReadEncryptedFileCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.ReadEncryptedFileCompleted(this, new ReadEncryptedFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ReadEncryptedFileAsync(string strFilePath) {
            this.ReadEncryptedFileAsync(strFilePath, null);
        }
        
        public void ReadEncryptedFileAsync(string strFilePath, object userState) {
            if ((this.onBeginReadEncryptedFileDelegate == null)) {
                this.onBeginReadEncryptedFileDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginReadEncryptedFile);
            }
            if ((this.onEndReadEncryptedFileDelegate == null)) {
                this.onEndReadEncryptedFileDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndReadEncryptedFile);
            }
            if ((this.onReadEncryptedFileCompletedDelegate == null)) {
                this.onReadEncryptedFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnReadEncryptedFileCompleted);
            }
            base.InvokeAsync(this.onBeginReadEncryptedFileDelegate, new object[] {
                        strFilePath}, this.onEndReadEncryptedFileDelegate, this.onReadEncryptedFileCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetPGDiscalimer(string strDisclaimerId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPGDiscalimer(strDisclaimerId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetPGDiscalimer(System.IAsyncResult result) {
            return base.Channel.EndGetPGDiscalimer(result);
        }
        
        private System.IAsyncResult OnBeginGetPGDiscalimer(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strDisclaimerId = ((string)(inValues[0]));
            return ((PGWCF)(this)).BeginGetPGDiscalimer(strDisclaimerId, callback, asyncState);
        }
        
        private object[] OnEndGetPGDiscalimer(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetPGDiscalimer(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPGDiscalimerCompleted(object state) {
            if ((this.GetPGDiscalimerCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPGDiscalimerCompleted(this, new GetPGDiscalimerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPGDiscalimerAsync(string strDisclaimerId) {
            this.GetPGDiscalimerAsync(strDisclaimerId, null);
        }
        
        public void GetPGDiscalimerAsync(string strDisclaimerId, object userState) {
            if ((this.onBeginGetPGDiscalimerDelegate == null)) {
                this.onBeginGetPGDiscalimerDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetPGDiscalimer);
            }
            if ((this.onEndGetPGDiscalimerDelegate == null)) {
                this.onEndGetPGDiscalimerDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetPGDiscalimer);
            }
            if ((this.onGetPGDiscalimerCompletedDelegate == null)) {
                this.onGetPGDiscalimerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPGDiscalimerCompleted);
            }
            base.InvokeAsync(this.onBeginGetPGDiscalimerDelegate, new object[] {
                        strDisclaimerId}, this.onEndGetPGDiscalimerDelegate, this.onGetPGDiscalimerCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetAllowedBankDetails(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllowedBankDetails(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetAllowedBankDetails(System.IAsyncResult result) {
            return base.Channel.EndGetAllowedBankDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetAllowedBankDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((PGWCF)(this)).BeginGetAllowedBankDetails(callback, asyncState);
        }
        
        private object[] OnEndGetAllowedBankDetails(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetAllowedBankDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllowedBankDetailsCompleted(object state) {
            if ((this.GetAllowedBankDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllowedBankDetailsCompleted(this, new GetAllowedBankDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllowedBankDetailsAsync() {
            this.GetAllowedBankDetailsAsync(null);
        }
        
        public void GetAllowedBankDetailsAsync(object userState) {
            if ((this.onBeginGetAllowedBankDetailsDelegate == null)) {
                this.onBeginGetAllowedBankDetailsDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetAllowedBankDetails);
            }
            if ((this.onEndGetAllowedBankDetailsDelegate == null)) {
                this.onEndGetAllowedBankDetailsDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetAllowedBankDetails);
            }
            if ((this.onGetAllowedBankDetailsCompletedDelegate == null)) {
                this.onGetAllowedBankDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllowedBankDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllowedBankDetailsDelegate, null, this.onEndGetAllowedBankDetailsDelegate, this.onGetAllowedBankDetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetFundsReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFundsReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetFundsReport(System.IAsyncResult result) {
            return base.Channel.EndGetFundsReport(result);
        }
        
        private System.IAsyncResult OnBeginGetFundsReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((PGWCF)(this)).BeginGetFundsReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetFundsReport(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetFundsReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFundsReportCompleted(object state) {
            if ((this.GetFundsReportCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFundsReportCompleted(this, new GetFundsReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFundsReportAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetFundsReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetFundsReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetFundsReportDelegate == null)) {
                this.onBeginGetFundsReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetFundsReport);
            }
            if ((this.onEndGetFundsReportDelegate == null)) {
                this.onEndGetFundsReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetFundsReport);
            }
            if ((this.onGetFundsReportCompletedDelegate == null)) {
                this.onGetFundsReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFundsReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetFundsReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetFundsReportDelegate, this.onGetFundsReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetPayoutReport(string strRequest, string strOCToken, string strOCTransactionId, int intRecordsCount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPayoutReport(strRequest, strOCToken, strOCTransactionId, intRecordsCount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetPayoutReport(System.IAsyncResult result) {
            return base.Channel.EndGetPayoutReport(result);
        }
        
        private System.IAsyncResult OnBeginGetPayoutReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            int intRecordsCount = ((int)(inValues[3]));
            return ((PGWCF)(this)).BeginGetPayoutReport(strRequest, strOCToken, strOCTransactionId, intRecordsCount, callback, asyncState);
        }
        
        private object[] OnEndGetPayoutReport(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetPayoutReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPayoutReportCompleted(object state) {
            if ((this.GetPayoutReportCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPayoutReportCompleted(this, new GetPayoutReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPayoutReportAsync(string strRequest, string strOCToken, string strOCTransactionId, int intRecordsCount) {
            this.GetPayoutReportAsync(strRequest, strOCToken, strOCTransactionId, intRecordsCount, null);
        }
        
        public void GetPayoutReportAsync(string strRequest, string strOCToken, string strOCTransactionId, int intRecordsCount, object userState) {
            if ((this.onBeginGetPayoutReportDelegate == null)) {
                this.onBeginGetPayoutReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetPayoutReport);
            }
            if ((this.onEndGetPayoutReportDelegate == null)) {
                this.onEndGetPayoutReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetPayoutReport);
            }
            if ((this.onGetPayoutReportCompletedDelegate == null)) {
                this.onGetPayoutReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPayoutReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetPayoutReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId,
                        intRecordsCount}, this.onEndGetPayoutReportDelegate, this.onGetPayoutReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFundAllocationReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetFundAllocationReport(System.IAsyncResult result) {
            return base.Channel.EndGetFundAllocationReport(result);
        }
        
        private System.IAsyncResult OnBeginGetFundAllocationReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((PGWCF)(this)).BeginGetFundAllocationReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetFundAllocationReport(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetFundAllocationReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFundAllocationReportCompleted(object state) {
            if ((this.GetFundAllocationReportCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFundAllocationReportCompleted(this, new GetFundAllocationReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFundAllocationReportAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetFundAllocationReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetFundAllocationReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetFundAllocationReportDelegate == null)) {
                this.onBeginGetFundAllocationReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetFundAllocationReport);
            }
            if ((this.onEndGetFundAllocationReportDelegate == null)) {
                this.onEndGetFundAllocationReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetFundAllocationReport);
            }
            if ((this.onGetFundAllocationReportCompletedDelegate == null)) {
                this.onGetFundAllocationReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFundAllocationReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetFundAllocationReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetFundAllocationReportDelegate, this.onGetFundAllocationReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetFundWithdrawReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFundWithdrawReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetFundWithdrawReport(System.IAsyncResult result) {
            return base.Channel.EndGetFundWithdrawReport(result);
        }
        
        private System.IAsyncResult OnBeginGetFundWithdrawReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strOCTransactionId = ((string)(inValues[2]));
            return ((PGWCF)(this)).BeginGetFundWithdrawReport(strRequest, strOCToken, strOCTransactionId, callback, asyncState);
        }
        
        private object[] OnEndGetFundWithdrawReport(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetFundWithdrawReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFundWithdrawReportCompleted(object state) {
            if ((this.GetFundWithdrawReportCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetFundWithdrawReportCompleted(this, new GetFundWithdrawReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFundWithdrawReportAsync(string strRequest, string strOCToken, string strOCTransactionId) {
            this.GetFundWithdrawReportAsync(strRequest, strOCToken, strOCTransactionId, null);
        }
        
        public void GetFundWithdrawReportAsync(string strRequest, string strOCToken, string strOCTransactionId, object userState) {
            if ((this.onBeginGetFundWithdrawReportDelegate == null)) {
                this.onBeginGetFundWithdrawReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetFundWithdrawReport);
            }
            if ((this.onEndGetFundWithdrawReportDelegate == null)) {
                this.onEndGetFundWithdrawReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetFundWithdrawReport);
            }
            if ((this.onGetFundWithdrawReportCompletedDelegate == null)) {
                this.onGetFundWithdrawReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFundWithdrawReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetFundWithdrawReportDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strOCTransactionId}, this.onEndGetFundWithdrawReportDelegate, this.onGetFundWithdrawReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetPGProductBankDetails(string strUserId, string strGroupCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPGProductBankDetails(strUserId, strGroupCode, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetPGProductBankDetails(System.IAsyncResult result) {
            return base.Channel.EndGetPGProductBankDetails(result);
        }
        
        private System.IAsyncResult OnBeginGetPGProductBankDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strUserId = ((string)(inValues[0]));
            string strGroupCode = ((string)(inValues[1]));
            return ((PGWCF)(this)).BeginGetPGProductBankDetails(strUserId, strGroupCode, callback, asyncState);
        }
        
        private object[] OnEndGetPGProductBankDetails(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetPGProductBankDetails(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPGProductBankDetailsCompleted(object state) {
            if ((this.GetPGProductBankDetailsCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetPGProductBankDetailsCompleted(this, new GetPGProductBankDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPGProductBankDetailsAsync(string strUserId, string strGroupCode) {
            this.GetPGProductBankDetailsAsync(strUserId, strGroupCode, null);
        }
        
        public void GetPGProductBankDetailsAsync(string strUserId, string strGroupCode, object userState) {
            if ((this.onBeginGetPGProductBankDetailsDelegate == null)) {
                this.onBeginGetPGProductBankDetailsDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetPGProductBankDetails);
            }
            if ((this.onEndGetPGProductBankDetailsDelegate == null)) {
                this.onEndGetPGProductBankDetailsDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetPGProductBankDetails);
            }
            if ((this.onGetPGProductBankDetailsCompletedDelegate == null)) {
                this.onGetPGProductBankDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPGProductBankDetailsCompleted);
            }
            base.InvokeAsync(this.onBeginGetPGProductBankDetailsDelegate, new object[] {
                        strUserId,
                        strGroupCode}, this.onEndGetPGProductBankDetailsDelegate, this.onGetPGProductBankDetailsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetProducts(string strRequest, string strOCToken, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetProducts(strRequest, strOCToken, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetProducts(System.IAsyncResult result) {
            return base.Channel.EndGetProducts(result);
        }
        
        private System.IAsyncResult OnBeginGetProducts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            return ((PGWCF)(this)).BeginGetProducts(strRequest, strOCToken, callback, asyncState);
        }
        
        private object[] OnEndGetProducts(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetProducts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetProductsCompleted(object state) {
            if ((this.GetProductsCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetProductsCompleted(this, new GetProductsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetProductsAsync(string strRequest, string strOCToken) {
            this.GetProductsAsync(strRequest, strOCToken, null);
        }
        
        public void GetProductsAsync(string strRequest, string strOCToken, object userState) {
            if ((this.onBeginGetProductsDelegate == null)) {
                this.onBeginGetProductsDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetProducts);
            }
            if ((this.onEndGetProductsDelegate == null)) {
                this.onEndGetProductsDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetProducts);
            }
            if ((this.onGetProductsCompletedDelegate == null)) {
                this.onGetProductsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetProductsCompleted);
            }
            base.InvokeAsync(this.onBeginGetProductsDelegate, new object[] {
                        strRequest,
                        strOCToken}, this.onEndGetProductsDelegate, this.onGetProductsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginSubmitPayoutRequest(string strRequest, string strOCToken, string strSelectedExchange, string strNarration, string strAmount, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubmitPayoutRequest(strRequest, strOCToken, strSelectedExchange, strNarration, strAmount, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndSubmitPayoutRequest(System.IAsyncResult result) {
            return base.Channel.EndSubmitPayoutRequest(result);
        }
        
        private System.IAsyncResult OnBeginSubmitPayoutRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strOCToken = ((string)(inValues[1]));
            string strSelectedExchange = ((string)(inValues[2]));
            string strNarration = ((string)(inValues[3]));
            string strAmount = ((string)(inValues[4]));
            return ((PGWCF)(this)).BeginSubmitPayoutRequest(strRequest, strOCToken, strSelectedExchange, strNarration, strAmount, callback, asyncState);
        }
        
        private object[] OnEndSubmitPayoutRequest(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndSubmitPayoutRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSubmitPayoutRequestCompleted(object state) {
            if ((this.SubmitPayoutRequestCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SubmitPayoutRequestCompleted(this, new SubmitPayoutRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubmitPayoutRequestAsync(string strRequest, string strOCToken, string strSelectedExchange, string strNarration, string strAmount) {
            this.SubmitPayoutRequestAsync(strRequest, strOCToken, strSelectedExchange, strNarration, strAmount, null);
        }
        
        public void SubmitPayoutRequestAsync(string strRequest, string strOCToken, string strSelectedExchange, string strNarration, string strAmount, object userState) {
            if ((this.onBeginSubmitPayoutRequestDelegate == null)) {
                this.onBeginSubmitPayoutRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginSubmitPayoutRequest);
            }
            if ((this.onEndSubmitPayoutRequestDelegate == null)) {
                this.onEndSubmitPayoutRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndSubmitPayoutRequest);
            }
            if ((this.onSubmitPayoutRequestCompletedDelegate == null)) {
                this.onSubmitPayoutRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubmitPayoutRequestCompleted);
            }
            base.InvokeAsync(this.onBeginSubmitPayoutRequestDelegate, new object[] {
                        strRequest,
                        strOCToken,
                        strSelectedExchange,
                        strNarration,
                        strAmount}, this.onEndSubmitPayoutRequestDelegate, this.onSubmitPayoutRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetAllocationProducts(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllocationProducts(strRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetAllocationProducts(System.IAsyncResult result) {
            return base.Channel.EndGetAllocationProducts(result);
        }
        
        private System.IAsyncResult OnBeginGetAllocationProducts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((PGWCF)(this)).BeginGetAllocationProducts(strRequest, callback, asyncState);
        }
        
        private object[] OnEndGetAllocationProducts(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetAllocationProducts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllocationProductsCompleted(object state) {
            if ((this.GetAllocationProductsCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAllocationProductsCompleted(this, new GetAllocationProductsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllocationProductsAsync(string strRequest) {
            this.GetAllocationProductsAsync(strRequest, null);
        }
        
        public void GetAllocationProductsAsync(string strRequest, object userState) {
            if ((this.onBeginGetAllocationProductsDelegate == null)) {
                this.onBeginGetAllocationProductsDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetAllocationProducts);
            }
            if ((this.onEndGetAllocationProductsDelegate == null)) {
                this.onEndGetAllocationProductsDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetAllocationProducts);
            }
            if ((this.onGetAllocationProductsCompletedDelegate == null)) {
                this.onGetAllocationProductsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllocationProductsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllocationProductsDelegate, new object[] {
                        strRequest}, this.onEndGetAllocationProductsDelegate, this.onGetAllocationProductsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetWithdrawalProducts(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWithdrawalProducts(strRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetWithdrawalProducts(System.IAsyncResult result) {
            return base.Channel.EndGetWithdrawalProducts(result);
        }
        
        private System.IAsyncResult OnBeginGetWithdrawalProducts(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((PGWCF)(this)).BeginGetWithdrawalProducts(strRequest, callback, asyncState);
        }
        
        private object[] OnEndGetWithdrawalProducts(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetWithdrawalProducts(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWithdrawalProductsCompleted(object state) {
            if ((this.GetWithdrawalProductsCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWithdrawalProductsCompleted(this, new GetWithdrawalProductsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWithdrawalProductsAsync(string strRequest) {
            this.GetWithdrawalProductsAsync(strRequest, null);
        }
        
        public void GetWithdrawalProductsAsync(string strRequest, object userState) {
            if ((this.onBeginGetWithdrawalProductsDelegate == null)) {
                this.onBeginGetWithdrawalProductsDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetWithdrawalProducts);
            }
            if ((this.onEndGetWithdrawalProductsDelegate == null)) {
                this.onEndGetWithdrawalProductsDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetWithdrawalProducts);
            }
            if ((this.onGetWithdrawalProductsCompletedDelegate == null)) {
                this.onGetWithdrawalProductsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWithdrawalProductsCompleted);
            }
            base.InvokeAsync(this.onBeginGetWithdrawalProductsDelegate, new object[] {
                        strRequest}, this.onEndGetWithdrawalProductsDelegate, this.onGetWithdrawalProductsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginSubmitAllocationRequest(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubmitAllocationRequest(strRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndSubmitAllocationRequest(System.IAsyncResult result) {
            return base.Channel.EndSubmitAllocationRequest(result);
        }
        
        private System.IAsyncResult OnBeginSubmitAllocationRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((PGWCF)(this)).BeginSubmitAllocationRequest(strRequest, callback, asyncState);
        }
        
        private object[] OnEndSubmitAllocationRequest(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndSubmitAllocationRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSubmitAllocationRequestCompleted(object state) {
            if ((this.SubmitAllocationRequestCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SubmitAllocationRequestCompleted(this, new SubmitAllocationRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubmitAllocationRequestAsync(string strRequest) {
            this.SubmitAllocationRequestAsync(strRequest, null);
        }
        
        public void SubmitAllocationRequestAsync(string strRequest, object userState) {
            if ((this.onBeginSubmitAllocationRequestDelegate == null)) {
                this.onBeginSubmitAllocationRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginSubmitAllocationRequest);
            }
            if ((this.onEndSubmitAllocationRequestDelegate == null)) {
                this.onEndSubmitAllocationRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndSubmitAllocationRequest);
            }
            if ((this.onSubmitAllocationRequestCompletedDelegate == null)) {
                this.onSubmitAllocationRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubmitAllocationRequestCompleted);
            }
            base.InvokeAsync(this.onBeginSubmitAllocationRequestDelegate, new object[] {
                        strRequest}, this.onEndSubmitAllocationRequestDelegate, this.onSubmitAllocationRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginSubmitWithdrawalRequest(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSubmitWithdrawalRequest(strRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndSubmitWithdrawalRequest(System.IAsyncResult result) {
            return base.Channel.EndSubmitWithdrawalRequest(result);
        }
        
        private System.IAsyncResult OnBeginSubmitWithdrawalRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((PGWCF)(this)).BeginSubmitWithdrawalRequest(strRequest, callback, asyncState);
        }
        
        private object[] OnEndSubmitWithdrawalRequest(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndSubmitWithdrawalRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSubmitWithdrawalRequestCompleted(object state) {
            if ((this.SubmitWithdrawalRequestCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.SubmitWithdrawalRequestCompleted(this, new SubmitWithdrawalRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SubmitWithdrawalRequestAsync(string strRequest) {
            this.SubmitWithdrawalRequestAsync(strRequest, null);
        }
        
        public void SubmitWithdrawalRequestAsync(string strRequest, object userState) {
            if ((this.onBeginSubmitWithdrawalRequestDelegate == null)) {
                this.onBeginSubmitWithdrawalRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginSubmitWithdrawalRequest);
            }
            if ((this.onEndSubmitWithdrawalRequestDelegate == null)) {
                this.onEndSubmitWithdrawalRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndSubmitWithdrawalRequest);
            }
            if ((this.onSubmitWithdrawalRequestCompletedDelegate == null)) {
                this.onSubmitWithdrawalRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSubmitWithdrawalRequestCompleted);
            }
            base.InvokeAsync(this.onBeginSubmitWithdrawalRequestDelegate, new object[] {
                        strRequest}, this.onEndSubmitWithdrawalRequestDelegate, this.onSubmitWithdrawalRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginGetBanksForTransReport(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBanksForTransReport(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndGetBanksForTransReport(System.IAsyncResult result) {
            return base.Channel.EndGetBanksForTransReport(result);
        }
        
        private System.IAsyncResult OnBeginGetBanksForTransReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((PGWCF)(this)).BeginGetBanksForTransReport(callback, asyncState);
        }
        
        private object[] OnEndGetBanksForTransReport(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndGetBanksForTransReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBanksForTransReportCompleted(object state) {
            if ((this.GetBanksForTransReportCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBanksForTransReportCompleted(this, new GetBanksForTransReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBanksForTransReportAsync() {
            this.GetBanksForTransReportAsync(null);
        }
        
        public void GetBanksForTransReportAsync(object userState) {
            if ((this.onBeginGetBanksForTransReportDelegate == null)) {
                this.onBeginGetBanksForTransReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginGetBanksForTransReport);
            }
            if ((this.onEndGetBanksForTransReportDelegate == null)) {
                this.onEndGetBanksForTransReportDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndGetBanksForTransReport);
            }
            if ((this.onGetBanksForTransReportCompletedDelegate == null)) {
                this.onGetBanksForTransReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBanksForTransReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetBanksForTransReportDelegate, null, this.onEndGetBanksForTransReportDelegate, this.onGetBanksForTransReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginCancelWithdrawalRequest(string strRequest, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelWithdrawalRequest(strRequest, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndCancelWithdrawalRequest(System.IAsyncResult result) {
            return base.Channel.EndCancelWithdrawalRequest(result);
        }
        
        private System.IAsyncResult OnBeginCancelWithdrawalRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            return ((PGWCF)(this)).BeginCancelWithdrawalRequest(strRequest, callback, asyncState);
        }
        
        private object[] OnEndCancelWithdrawalRequest(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndCancelWithdrawalRequest(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelWithdrawalRequestCompleted(object state) {
            if ((this.CancelWithdrawalRequestCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.CancelWithdrawalRequestCompleted(this, new CancelWithdrawalRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelWithdrawalRequestAsync(string strRequest) {
            this.CancelWithdrawalRequestAsync(strRequest, null);
        }
        
        public void CancelWithdrawalRequestAsync(string strRequest, object userState) {
            if ((this.onBeginCancelWithdrawalRequestDelegate == null)) {
                this.onBeginCancelWithdrawalRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginCancelWithdrawalRequest);
            }
            if ((this.onEndCancelWithdrawalRequestDelegate == null)) {
                this.onEndCancelWithdrawalRequestDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndCancelWithdrawalRequest);
            }
            if ((this.onCancelWithdrawalRequestCompletedDelegate == null)) {
                this.onCancelWithdrawalRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelWithdrawalRequestCompleted);
            }
            base.InvokeAsync(this.onBeginCancelWithdrawalRequestDelegate, new object[] {
                        strRequest}, this.onEndCancelWithdrawalRequestDelegate, this.onCancelWithdrawalRequestCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PGWCF.BeginValidateHoldReleaseTran(string strRequest, string strBankId, string strProductId, double dPrice, bool blIsHold, bool blIsRelease, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginValidateHoldReleaseTran(strRequest, strBankId, strProductId, dPrice, blIsHold, blIsRelease, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        WebGenericResponse PGWCF.EndValidateHoldReleaseTran(System.IAsyncResult result) {
            return base.Channel.EndValidateHoldReleaseTran(result);
        }
        
        private System.IAsyncResult OnBeginValidateHoldReleaseTran(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strRequest = ((string)(inValues[0]));
            string strBankId = ((string)(inValues[1]));
            string strProductId = ((string)(inValues[2]));
            double dPrice = ((double)(inValues[3]));
            bool blIsHold = ((bool)(inValues[4]));
            bool blIsRelease = ((bool)(inValues[5]));
            return ((PGWCF)(this)).BeginValidateHoldReleaseTran(strRequest, strBankId, strProductId, dPrice, blIsHold, blIsRelease, callback, asyncState);
        }
        
        private object[] OnEndValidateHoldReleaseTran(System.IAsyncResult result) {
            IxtaVel.PG.PGWCF.WebGenericResponse retVal = ((PGWCF)(this)).EndValidateHoldReleaseTran(result);
            return new object[] {
                    retVal};
        }
        
        private void OnValidateHoldReleaseTranCompleted(object state) {
            if ((this.ValidateHoldReleaseTranCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.ValidateHoldReleaseTranCompleted(this, new ValidateHoldReleaseTranCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ValidateHoldReleaseTranAsync(string strRequest, string strBankId, string strProductId, double dPrice, bool blIsHold, bool blIsRelease) {
            this.ValidateHoldReleaseTranAsync(strRequest, strBankId, strProductId, dPrice, blIsHold, blIsRelease, null);
        }
        
        public void ValidateHoldReleaseTranAsync(string strRequest, string strBankId, string strProductId, double dPrice, bool blIsHold, bool blIsRelease, object userState) {
            if ((this.onBeginValidateHoldReleaseTranDelegate == null)) {
                this.onBeginValidateHoldReleaseTranDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginValidateHoldReleaseTran);
            }
            if ((this.onEndValidateHoldReleaseTranDelegate == null)) {
                this.onEndValidateHoldReleaseTranDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndValidateHoldReleaseTran);
            }
            if ((this.onValidateHoldReleaseTranCompletedDelegate == null)) {
                this.onValidateHoldReleaseTranCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnValidateHoldReleaseTranCompleted);
            }
            base.InvokeAsync(this.onBeginValidateHoldReleaseTranDelegate, new object[] {
                        strRequest,
                        strBankId,
                        strProductId,
                        dPrice,
                        blIsHold,
                        blIsRelease}, this.onEndValidateHoldReleaseTranDelegate, this.onValidateHoldReleaseTranCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<PGWCF>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<PGWCF>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<PGWCF>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override PGWCF CreateChannel() {
            return new PGWCFClientChannel(this);
        }
        
        private class PGWCFClientChannel : ChannelBase<PGWCF>, PGWCF {
            
            public PGWCFClientChannel(System.ServiceModel.ClientBase<PGWCF> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginDoWork(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("DoWork", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDoWork(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DoWork", _args, result);
            }
            
            public System.IAsyncResult BeginReadEncryptedFile(string strFilePath, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strFilePath;
                System.IAsyncResult _result = base.BeginInvoke("ReadEncryptedFile", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndReadEncryptedFile(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ReadEncryptedFile", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPGDiscalimer(string strDisclaimerId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strDisclaimerId;
                System.IAsyncResult _result = base.BeginInvoke("GetPGDiscalimer", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetPGDiscalimer(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetPGDiscalimer", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllowedBankDetails(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAllowedBankDetails", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetAllowedBankDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAllowedBankDetails", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFundsReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetFundsReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetFundsReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetFundsReport", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPayoutReport(string strRequest, string strOCToken, string strOCTransactionId, int intRecordsCount, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                _args[3] = intRecordsCount;
                System.IAsyncResult _result = base.BeginInvoke("GetPayoutReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetPayoutReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetPayoutReport", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetFundAllocationReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetFundAllocationReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetFundAllocationReport", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetFundWithdrawReport(string strRequest, string strOCToken, string strOCTransactionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strOCTransactionId;
                System.IAsyncResult _result = base.BeginInvoke("GetFundWithdrawReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetFundWithdrawReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetFundWithdrawReport", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetPGProductBankDetails(string strUserId, string strGroupCode, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = strUserId;
                _args[1] = strGroupCode;
                System.IAsyncResult _result = base.BeginInvoke("GetPGProductBankDetails", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetPGProductBankDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetPGProductBankDetails", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetProducts(string strRequest, string strOCToken, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                System.IAsyncResult _result = base.BeginInvoke("GetProducts", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetProducts(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetProducts", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSubmitPayoutRequest(string strRequest, string strOCToken, string strSelectedExchange, string strNarration, string strAmount, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = strRequest;
                _args[1] = strOCToken;
                _args[2] = strSelectedExchange;
                _args[3] = strNarration;
                _args[4] = strAmount;
                System.IAsyncResult _result = base.BeginInvoke("SubmitPayoutRequest", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndSubmitPayoutRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SubmitPayoutRequest", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllocationProducts(string strRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetAllocationProducts", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetAllocationProducts(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetAllocationProducts", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetWithdrawalProducts(string strRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("GetWithdrawalProducts", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetWithdrawalProducts(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetWithdrawalProducts", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSubmitAllocationRequest(string strRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("SubmitAllocationRequest", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndSubmitAllocationRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SubmitAllocationRequest", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSubmitWithdrawalRequest(string strRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("SubmitWithdrawalRequest", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndSubmitWithdrawalRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("SubmitWithdrawalRequest", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetBanksForTransReport(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetBanksForTransReport", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndGetBanksForTransReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("GetBanksForTransReport", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCancelWithdrawalRequest(string strRequest, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = strRequest;
                System.IAsyncResult _result = base.BeginInvoke("CancelWithdrawalRequest", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndCancelWithdrawalRequest(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("CancelWithdrawalRequest", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginValidateHoldReleaseTran(string strRequest, string strBankId, string strProductId, double dPrice, bool blIsHold, bool blIsRelease, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = strRequest;
                _args[1] = strBankId;
                _args[2] = strProductId;
                _args[3] = dPrice;
                _args[4] = blIsHold;
                _args[5] = blIsRelease;
                System.IAsyncResult _result = base.BeginInvoke("ValidateHoldReleaseTran", _args, callback, asyncState);
                return _result;
            }
            
            public WebGenericResponse EndValidateHoldReleaseTran(System.IAsyncResult result) {
                object[] _args = new object[0];
                WebGenericResponse _result = ((WebGenericResponse)(base.EndInvoke("ValidateHoldReleaseTran", _args, result)));
                return _result;
            }
        }
    }
}
