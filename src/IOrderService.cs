/*
 * Declares a WCF service contract whose operations are exposed over HTTP as JSON endpoints. Read
 * operations use WebGet, so every argument arrives as a string taken from a named variable in the
 * URI template. The order, receipt and login operations use POST with a bare body, so the JSON
 * request body is the single parameter object. Several reads take a lastts-style segment alongside
 * their lookup keys, and most results are JSON lists.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Security.Cryptography;

using ExcelLibrary.SpreadSheet;
using System.Net.Mail;

using System.Web.Configuration;

using System.Data.Linq;

/// <summary>
/// Marks the interface as a WCF contract; only members carrying OperationContract become callable
/// operations, and the WebGet or WebInvoke attribute on each one sets its HTTP verb and URL shape.
/// </summary>
[ServiceContract]
public interface IOrderService
{
    /// <summary>
    /// Takes no input, and its JSON response is a single true or false value rather than an object
    /// or list.
    /// </summary>
    [OperationContract]
    [WebGet(UriTemplate = "/GetSiteResponce", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    bool GetSiteResponce();

    [OperationContract]
    [WebGet(UriTemplate = "/GetUserDetails/{UserID}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    List<userMaster> GetUserDetails(string UserID);

    /// <summary>
    /// Both keys are given as consecutive path segments, CustID then UserID; for example
    /// /GetCustomerDetails/C1/U1 binds CustID to C1 and UserID to U1.
    /// </summary>
    [OperationContract]
    [WebGet(UriTemplate = "/GetCustomerDetails/{CustID}/{UserID}",
                  ResponseFormat = WebMessageFormat.Json,
                   RequestFormat = WebMessageFormat.Json)]
    List<CustomerMaster> GetCustomerDetails(string CustID, string UserID);

    [OperationContract]
    [WebGet(UriTemplate = "/GetProductDetails/{ProdID}",
                  ResponseFormat = WebMessageFormat.Json,
                   RequestFormat = WebMessageFormat.Json)]
    List<ProductMaster> GetProductDetails(string ProdID);

    /// <summary>
    /// With a bare body style, the POST body is the JSON of one LOrderContract itself, not an
    /// object wrapping it under the parameter name; the reply is a JSON list.
    /// </summary>
    [OperationContract]
    [WebInvoke(Method = "POST",
        UriTemplate = "SavePlaceOrder",
        BodyStyle = WebMessageBodyStyle.Bare,
        ResponseFormat = WebMessageFormat.Json,
        RequestFormat = WebMessageFormat.Json)]
    List<PlaseOrderResponce> SavePlaceOrder(LOrderContract order);

    /// <summary>
    /// Uses the same bare POST body as SavePlaceOrder, but the reply is a single string rather than
    /// a list.
    /// </summary>
    [OperationContract]
    [WebInvoke(Method = "POST",
        UriTemplate = "PlaceReceipt",
        BodyStyle = WebMessageBodyStyle.Bare,
        ResponseFormat = WebMessageFormat.Json,
        RequestFormat = WebMessageFormat.Json)]
    string PlaceReceipt(LReceipt receipt);

    [OperationContract]
    [WebGet(UriTemplate = "/GetCompanyDetails/",
                    ResponseFormat = WebMessageFormat.Json,
                    RequestFormat = WebMessageFormat.Json)]
    List<CompanyMaster> GetCompanyDetails();

    [OperationContract]
    [WebGet(UriTemplate = "/GetOutstandingSummary/{LastTS}/{UserID}/{CustCode}",
                   ResponseFormat = WebMessageFormat.Json,
                    RequestFormat = WebMessageFormat.Json)]
    List<OutstandingSummary> GetOutstandingSummary(string LastTS, string UserID, string CustCode);
    /// <summary>
    /// Attribute order does not matter: OperationContract placed after WebGet still exposes the
    /// operation, as it does for the other members written this way.
    /// </summary>
    [WebGet(UriTemplate = "/GetOutstandingDetail/{CustCode}/{CompanyID}",
                   ResponseFormat = WebMessageFormat.Json,
                    RequestFormat = WebMessageFormat.Json)]
    [OperationContract]

    List<OutstandingDetail> GetOutstandingDetail(string CustCode, string CompanyID);
    [OperationContract]
    [WebGet(UriTemplate = "/GetConfigurationData/{LastTS}",
                   ResponseFormat = WebMessageFormat.Json,
                    RequestFormat = WebMessageFormat.Json)]
    List<ConfigurationData> GetConfigurationData(string LastTS);
    [WebGet(UriTemplate = "/GetCustomerTransactionHistory/{LastTS}",
                  ResponseFormat = WebMessageFormat.Json,
                   RequestFormat = WebMessageFormat.Json)]
    [OperationContract]

    List<CustomerTransactionHistory> GetCustomerTransactionHistory(string LastTS);

    [OperationContract]
    [WebGet(UriTemplate = "/GetCompanyWiseTotalStock/{LastTS}",
                   ResponseFormat = WebMessageFormat.Json,
                    RequestFormat = WebMessageFormat.Json)]
    List<CompanyWiseTotalStock> GetCompanyWiseTotalStock(string LastTS);

    /// <summary>
    /// URI variables bind to parameters by name, not by position, so the first segment fills userid
    /// even though usertype is the first parameter; for example /GetUserOrderSeqNumber/7/A/12/x
    /// gives userid 7, usertype A, seqno 12 and lastts x.
    /// </summary>
    [WebGet(UriTemplate = "/GetUserOrderSeqNumber/{userid}/{usertype}/{seqno}/{lastts}",
                 ResponseFormat = WebMessageFormat.Json,
                  RequestFormat = WebMessageFormat.Json)]
    [OperationContract]
    List<UserOrderSeqNumber> GetUserOrderSeqNumber(string usertype, string userid, string seqno, string lastts);

    /// <summary>
    /// The template variable {lastts} binds to LastTS because WCF matches template variables to
    /// parameter names without regard to case; the URL path also drops the Get prefix used in the
    /// method name.
    /// </summary>
    [WebGet(UriTemplate = "/MobileOfflineDataSyncSettings/{lastts}",
                 ResponseFormat = WebMessageFormat.Json,
                  RequestFormat = WebMessageFormat.Json)]
    [OperationContract]
    List<MobileOfflineDataSyncSettings> GetMobileOfflineDataSyncSettings(string LastTS);

    [WebGet(UriTemplate = "/GetAreaDetails/{lastts}",
                 ResponseFormat = WebMessageFormat.Json,
                  RequestFormat = WebMessageFormat.Json)]
    [OperationContract]
    List<AreMaster> GetAreaDetails(string lastts);






    /// <summary>
    /// Dates travel as raw path segments, so a value containing a slash would split into extra
    /// segments and fail to match this four-variable template; the same holds for the other
    /// date-taking operations.
    /// </summary>
    [OperationContract]
    [WebGet(UriTemplate = "/GetOrderList/{usertype}/{code}/{fromdate}/{todate}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    List<OrderList> GetOrderList(string usertype, string code, string fromdate, string todate);

    /// <summary>
    /// An order is addressed by three segments, sequence number, company and transaction year, each
    /// bound by name to the matching soh_ parameter.
    /// </summary>
    [WebGet(UriTemplate = "/GetOrderItemList/{soh_seqno}/{soh_companyid}/{soh_tranyear}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    [OperationContract]
    List<OrderItemList> GetOrderItemList(string soh_seqno, string soh_companyid, string soh_tranyear);

    [WebGet(UriTemplate = "/GetBillSummaryList/{usertype}/{code}/{fromdate}/{todate}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    [OperationContract]
    List<BillSummaryList> GetBillSummaryList(string usertype, string code, string fromdate, string todate);

    [WebGet(UriTemplate = "/GetBillList/{customercode}/{fromdate}/{todate}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    [OperationContract]
    List<BillList> GetBillList(string customercode, string fromdate, string todate);

    [OperationContract]
    [WebGet(UriTemplate = "/GetBillItemList/{companyid}/{seqno}/{tranyear}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    List<BillItemList> GetBillItemList(string companyid, string seqno, string tranyear);


    [OperationContract]
    [WebGet(UriTemplate = "/GetCreditDaysExceedCustomers/{repcode}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    List<CreditDaysExceedCustomers> GetCreditDaysExceedCustomers(string repcode);

    [WebGet(UriTemplate = "/GetScrollMessage/{lastts}",
                 ResponseFormat = WebMessageFormat.Json,
                  RequestFormat = WebMessageFormat.Json)]
    [OperationContract]
    List<ScrollMessage> GetScrollMessage(string lastts);

    /// <summary>
    /// Uses POST with a bare body, so the credentials object is the whole JSON request body rather
    /// than part of the URL, and the response is an object of that same type.
    /// </summary>
    [OperationContract]
    [WebInvoke(Method = "POST",
     UriTemplate = "LoginCredentialsChecking",
     BodyStyle = WebMessageBodyStyle.Bare,
     ResponseFormat = WebMessageFormat.Json,
     RequestFormat = WebMessageFormat.Json)]
    ObjLoginCredentialsChecking LoginCredentialsChecking(ObjLoginCredentialsChecking olcc);


    /// <summary>
    /// The only input is the usertype path segment, and the result is a JSON list.
    /// </summary>
    [OperationContract]
    [WebGet(UriTemplate = "/WeborderMobileMenuList/{usertype}", ResponseFormat = WebMessageFormat.Json, RequestFormat = WebMessageFormat.Json)]
    List<objWeborderMobileMenuList> WeborderMobileMenuList(string usertype);
}
