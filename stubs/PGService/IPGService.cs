// Stand-in for the PG WCF service: the server side of the PGWCF contract, with the names, the
// namespace and the parameters that the client's contract (src/PGWCF) uses.
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using IxtaVel.PG.PGWCF;

namespace IxtaVel.PG.Service
{
    [ServiceContract(Name = "PGWCF", Namespace = "http://tempuri.org/")]
    public interface IPGService
    {
        [OperationContract]
        WebGenericResponse ReadEncryptedFile(string strFilePath);

        [OperationContract]
        WebGenericResponse GetPGDiscalimer(string strDisclaimerId);

        [OperationContract]
        WebGenericResponse GetAllowedBankDetails();

        [OperationContract]
        WebGenericResponse GetFundsReport(string strRequest, string strOCToken, string strOCTransactionId);

        [OperationContract]
        WebGenericResponse GetPayoutReport(string strRequest, string strOCToken, string strOCTransactionId, int intRecordsCount);

        [OperationContract]
        WebGenericResponse GetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId);

        [OperationContract]
        WebGenericResponse GetFundWithdrawReport(string strRequest, string strOCToken, string strOCTransactionId);

        [OperationContract]
        WebGenericResponse GetPGProductBankDetails(string strUserId, string strGroupCode);

        [OperationContract]
        WebGenericResponse GetProducts(string strRequest, string strOCToken);

        [OperationContract]
        WebGenericResponse SubmitPayoutRequest(string strRequest, string strOCToken, string strSelectedExchange, string strNarration, string strAmount);

        [OperationContract]
        WebGenericResponse GetAllocationProducts(string strRequest);

        [OperationContract]
        WebGenericResponse GetWithdrawalProducts(string strRequest);

        [OperationContract]
        WebGenericResponse SubmitAllocationRequest(string strRequest);

        [OperationContract]
        WebGenericResponse SubmitWithdrawalRequest(string strRequest);

        [OperationContract]
        WebGenericResponse GetBanksForTransReport();

        [OperationContract]
        WebGenericResponse CancelWithdrawalRequest(string strRequest);

        [OperationContract]
        WebGenericResponse ValidateHoldReleaseTran(string strRequest, string strBankId, string strProductId, double dPrice, bool blIsHold, bool blIsRelease);
    }

    /// <summary>
    /// The cross-domain policy that Silverlight asks for before it calls the service.
    /// </summary>
    [ServiceContract]
    public interface IClientAccessPolicy
    {
        [OperationContract]
        [WebGet(UriTemplate = "clientaccesspolicy.xml")]
        Stream GetClientAccessPolicy();
    }
}
