/*
 * Plain data holders for the order service, each a set of public string fields. OrderService.Query
 * fills them by matching result column names to field names exactly, case included, and the
 * service reads request bodies into them. Every value travels as text, so numbers and dates are
 * parsed only where the service needs them. TS fields carry the stamp that sync reads compare
 * against a client's last value.
 */
using System.Collections.Generic;

public class userMaster
{
    public string UserID, UserName, UserType;
}
/// <summary>
/// Serves as both login request and reply: the service fills the matched Users row into a new
/// instance, or sets errormessage on the one it was sent.
/// </summary>
public class ObjLoginCredentialsChecking : ExceptionMessage
{
    public string UserID, Password, UserName, UserType;
}
public class objWeborderMobileMenuList
{
    public string MenuName, ScreenID;
}
public class CustomerMaster
{
    public string CustCode, CustName, UserID, AreaCode, CreditDays;
}
public class ProductMaster : Products
{
}
public class CompanyMaster
{
    public string CompanyID, CompanyName;
}
public class AreMaster
{
    public string AreaCode, AreaName, TS;
}
public class ConfigurationData
{
    public string ConfigKey, ConfigValue, TS;
}
public class MobileOfflineDataSyncSettings
{
    public string SettingName, SettingValue, TS;
}
public class ScrollMessage
{
    public string Message, TS;
}
public class CompanyWiseTotalStock
{
    public string CompanyID, Code, Qty, TS;
}
public class CustomerTransactionHistory
{
    public string CustCode, CompanyID, TranDate, TranType, Amount, TS;
}
public class UserOrderSeqNumber
{
    public string UserID, UserType, SeqNo, TS;
}
/// <summary>
/// Body of SavePlaceOrder: TranYear must parse as an integer, OrderDate must be yyyy-MM-dd, and
/// Items must hold at least one entry.
/// </summary>
public class LOrderContract
{
    public string CompanyID, TranYear, CustCode, UserID, OrderDate;
    public List<OrderItemList> Items;
}
/// <summary>
/// SeqNo stays null unless the order's transaction committed.
/// </summary>
public class PlaseOrderResponce : ExceptionMessage
{
    public string CompanyID, SeqNo, TranYear;
}
public class OrderList
{
    /// <summary>
    /// Besides listing orders, SavePlaceOrder uses this type just to read back the computed next
    /// SeqNo.
    /// </summary>
    public string CompanyID, SeqNo, TranYear, CustCode, UserID, OrderDate, Amount;
}
public class OrderItemList
{
    public string Code, Qty, Rate;
}
public class LReceipt
{
    public string CompanyID, CustCode, UserID, ReceiptDate, Amount;
}
public class OutstandingSummary
{
    public string CustCode, CompanyID, Balance;
}
public class OutstandingDetail
{
    public string CompanyID, SeqNo, TranYear, BillDate, Amount, Balance;
}
public class BillList : OutstandingDetail
{
}
public class BillItemList : OrderItemList
{
}
public class BillSummaryList
{
    public string CustCode, CustName, Bills, Amount;
}
public class CreditDaysExceedCustomers
{
    public string CustCode, CustName, Balance;
}
