/*
 * Runs parameterized SQL against the SQLite database named by the OrderDB connection string and
 * maps each result row onto the string-field classes. Every operation goes through Query, which
 * opens its own connection unless one is handed in. SavePlaceOrder hands one in so the sequence
 * lookup and its inserts share one transaction. Inputs arrive as strings and are checked by Date,
 * Number, int.Parse or long.Parse before use, so malformed input throws. The two save operations
 * catch that and report the message, while the read operations let it fail the call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Configuration;
using Mono.Data.Sqlite;

public class OrderService : IOrderService
{
    /// <summary>
    /// Spliced into inserts as SQL text, not bound as a parameter, so each row is stamped with
    /// server local time as yyyyMMddHHmmss, e.g. 20260601143005, the numeric form the sync reads
    /// parse LastTS into.
    /// </summary>
    const string Now = "strftime('%Y%m%d%H%M%S', 'now', 'localtime')";

    /// <summary>
    /// Each call gets a fresh, opened connection, and the caller must dispose it.
    /// </summary>
    static SqliteConnection Open()
    {
        var con = new SqliteConnection(WebConfigurationManager.ConnectionStrings["OrderDB"].ConnectionString);
        con.Open();
        return con;
    }

    /// <summary>
    /// Owns its connection and closes it once all rows are read; Program and the tests also run
    /// whole SQL scripts through it.
    /// </summary>
    public static List<T> Query<T>(string sql, params object[] args) where T : new()
    {
        using (var con = Open())
            return Query<T>(con, sql, args);
    }

    /// <summary>
    /// Arguments bind positionally with no names, so their order must match the order of the ?
    /// marks. Statements that return no rows, such as inserts, yield an empty list, which is why
    /// writes use Query&lt;object&gt;.
    /// </summary>
    static List<T> Query<T>(SqliteConnection con, string sql, params object[] args) where T : new()
    {
        var rows = new List<T>();
        using (var cmd = new SqliteCommand(sql, con))
        {
            foreach (var arg in args)
                cmd.Parameters.AddWithValue(null, arg);
            using (var reader = cmd.ExecuteReader())
                while (reader.Read())
                {
                    var row = new T();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Columns with no public field of the same name, such as extra columns
                        // from SELECT *, are skipped.
                        var field = typeof(T).GetField(reader.GetName(i));
                        if (field != null)
                            field.SetValue(row, Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                    }
                    rows.Add(row);
                }
        }
        return rows;
    }

    /// <summary>
    /// Accepts only yyyy-MM-dd, so "2026-6-1" throws FormatException. Keeping that form lets
    /// BETWEEN compare dates as text in calendar order.
    /// </summary>
    static string Date(string date)
        => DateTime.ParseExact(date, "yyyy-MM-dd", null).ToString("yyyy-MM-dd");

    /// <summary>
    /// "2.5" always means two and a half; null or "x" throws.
    /// </summary>
    static decimal Number(string number)
        => decimal.Parse(number, CultureInfo.InvariantCulture);

    /// <summary>
    /// Liveness check that answers true without touching the database.
    /// </summary>
    public bool GetSiteResponce()
        => true;

    public List<userMaster> GetUserDetails(string UserID)
        => Query<userMaster>("SELECT * FROM Users WHERE UserID = ?", UserID);

    /// <summary>
    /// The first row matching both UserID and Password is returned with successmessage set. With no
    /// match, the caller's own object comes back carrying errormessage.
    /// </summary>
    public ObjLoginCredentialsChecking LoginCredentialsChecking(ObjLoginCredentialsChecking olcc)
    {
        foreach (var user in Query<ObjLoginCredentialsChecking>("SELECT * FROM Users WHERE UserID = ? AND Password = ?", olcc.UserID, olcc.Password))
        {
            user.successmessage = "Login successful";
            return user;
        }
        olcc.errormessage = "Invalid UserID or Password";
        return olcc;
    }

    public List<objWeborderMobileMenuList> WeborderMobileMenuList(string usertype)
        => Query<objWeborderMobileMenuList>("SELECT * FROM Menu WHERE UserType = ? ORDER BY ScreenID", usertype);

    public List<CustomerMaster> GetCustomerDetails(string CustID, string UserID)
        => Query<CustomerMaster>("SELECT * FROM Customer WHERE CustCode = ? AND UserID = ?", CustID, UserID);

    public List<ProductMaster> GetProductDetails(string ProdID)
        => Query<ProductMaster>("SELECT * FROM Product WHERE Code = ?", ProdID);

    public List<CompanyMaster> GetCompanyDetails()
        => Query<CompanyMaster>("SELECT * FROM Company");

    /// <summary>
    /// A non-numeric stamp such as "abc" throws, so the call fails. The strict &gt; means a row
    /// stamped exactly LastTS is not sent again.
    /// </summary>
    public List<AreMaster> GetAreaDetails(string lastts)
        => Query<AreMaster>("SELECT * FROM Area WHERE TS > ?", long.Parse(lastts));

    public List<ConfigurationData> GetConfigurationData(string LastTS)
        => Query<ConfigurationData>("SELECT * FROM ConfigurationData WHERE TS > ?", long.Parse(LastTS));

    public List<MobileOfflineDataSyncSettings> GetMobileOfflineDataSyncSettings(string LastTS)
        => Query<MobileOfflineDataSyncSettings>("SELECT * FROM MobileOfflineDataSyncSettings WHERE TS > ?", long.Parse(LastTS));

    public List<ScrollMessage> GetScrollMessage(string lastts)
        => Query<ScrollMessage>("SELECT * FROM ScrollMessage WHERE TS > ?", long.Parse(lastts));

    public List<CompanyWiseTotalStock> GetCompanyWiseTotalStock(string LastTS)
        => Query<CompanyWiseTotalStock>("SELECT * FROM Stock WHERE TS > ?", long.Parse(LastTS));

    public List<CustomerTransactionHistory> GetCustomerTransactionHistory(string LastTS)
        => Query<CustomerTransactionHistory>("SELECT * FROM CustomerTransactionHistory WHERE TS > ?", long.Parse(LastTS));

    /// <summary>
    /// The arguments are passed as userid, usertype to follow the placeholder order in the SQL, not
    /// the parameter order.
    /// </summary>
    public List<UserOrderSeqNumber> GetUserOrderSeqNumber(string usertype, string userid, string seqno, string lastts)
        => Query<UserOrderSeqNumber>("SELECT * FROM UserOrderSeqNumber WHERE UserID = ? AND UserType = ? AND SeqNo > ? AND TS > ?", userid, usertype, int.Parse(seqno), long.Parse(lastts));

    public List<PlaseOrderResponce> SavePlaceOrder(LOrderContract order)
    {
        var response = new PlaseOrderResponce { CompanyID = order.CompanyID, TranYear = order.TranYear };
        try
        {
            // The parsed value is discarded; this only rejects a non-numeric TranYear before any
            // database work.
            int.Parse(order.TranYear);
            if (order.Items.Count == 0)
                throw new ArgumentException("No items");
            using (var con = Open())
            using (var tran = con.BeginTransaction())
            {
                // The next number is the highest SeqNo for this company and year plus one, or 1
                // when none exists. It is read inside the transaction, on the same connection as
                // the inserts.
                var seqNo = Query<OrderList>(con, "SELECT IFNULL(MAX(SeqNo), 0) + 1 AS SeqNo FROM OrderHeader WHERE CompanyID = ? AND TranYear = ?",
                    order.CompanyID, order.TranYear)[0].SeqNo;
                // Six bound values plus Now fill the header's seven columns.
                Query<object>(con, "INSERT INTO OrderHeader VALUES (?, ?, ?, ?, ?, ?, " + Now + ")",
                    order.CompanyID, seqNo, order.TranYear, order.CustCode, order.UserID, Date(order.OrderDate));
                // If any item's Qty or Rate fails to parse, the exception leaves the using block
                // before Commit, and disposing the uncommitted transaction rolls back the header.
                // For example, an order with Qty "x" fails, and the next order still gets SeqNo 1.
                foreach (var item in order.Items)
                    Query<object>(con, "INSERT INTO OrderItem VALUES (?, ?, ?, ?, ?, ?)", order.CompanyID, seqNo, order.TranYear, item.Code, Number(item.Qty), Number(item.Rate));
                tran.Commit();
                response.SeqNo = seqNo;
            }
            response.successmessage = "Order saved";
        }
        catch (Exception ex)
        {
            // Failures never escape: the message goes into errormessage, and the reply is always a
            // one-element list.
            response.errormessage = ex.Message;
        }
        return new List<PlaseOrderResponce> { response };
    }

    /// <summary>
    /// When usertype is 'C', code is matched against CustCode, otherwise against UserID. Amount
    /// sums Qty*Rate over each order's items, e.g. items 2×2.5 and 3×1 give 8. Both dates are
    /// inclusive.
    /// </summary>
    public List<OrderList> GetOrderList(string usertype, string code, string fromdate, string todate)
        => Query<OrderList>("SELECT *, SUM(Qty * Rate) AS Amount FROM OrderHeader JOIN OrderItem USING (CompanyID, SeqNo, TranYear)"
            + " WHERE IIF(? = 'C', CustCode, UserID) = ? AND OrderDate BETWEEN ? AND ? GROUP BY CompanyID, SeqNo, TranYear", usertype, code, Date(fromdate), Date(todate));

    public List<OrderItemList> GetOrderItemList(string soh_seqno, string soh_companyid, string soh_tranyear)
        => Query<OrderItemList>("SELECT * FROM OrderItem WHERE SeqNo = ? AND CompanyID = ? AND TranYear = ?", int.Parse(soh_seqno), soh_companyid, int.Parse(soh_tranyear));

    /// <summary>
    /// A single insert stamped with Now; any parse or database error is returned as text starting
    /// "Error: " rather than thrown.
    /// </summary>
    public string PlaceReceipt(LReceipt receipt)
    {
        try
        {
            Query<object>("INSERT INTO Receipt VALUES (?, ?, ?, ?, ?, " + Now + ")",
                receipt.CompanyID, receipt.CustCode, receipt.UserID, Date(receipt.ReceiptDate), Number(receipt.Amount));
            return "Receipt saved";
        }
        catch (Exception ex)
        {
            return "Error: " + ex.Message;
        }
    }

    /// <summary>
    /// Only bills with a positive balance and a stamp after LastTS count. Their balances are summed
    /// per company for one customer of the given user.
    /// </summary>
    public List<OutstandingSummary> GetOutstandingSummary(string LastTS, string UserID, string CustCode)
        => Query<OutstandingSummary>("SELECT CustCode, CompanyID, SUM(Balance) AS Balance FROM Bill JOIN Customer USING (CustCode)"
            + " WHERE UserID = ? AND CustCode = ? AND Balance > 0 AND Bill.TS > ? GROUP BY CompanyID", UserID, CustCode, long.Parse(LastTS));

    public List<OutstandingDetail> GetOutstandingDetail(string CustCode, string CompanyID)
        => Query<OutstandingDetail>("SELECT * FROM Bill WHERE CustCode = ? AND CompanyID = ? AND Balance > 0", CustCode, CompanyID);

    /// <summary>
    /// Adds each customer's CreditDays to the bill date, e.g. 2026-01-01 plus 30 gives 2026-01-31,
    /// and keeps bills whose due date is before today. It then sums those overdue open balances per
    /// customer.
    /// </summary>
    public List<CreditDaysExceedCustomers> GetCreditDaysExceedCustomers(string repcode)
        => Query<CreditDaysExceedCustomers>("SELECT CustCode, CustName, SUM(Balance) AS Balance FROM Customer JOIN Bill USING (CustCode) WHERE UserID = ?"
            + " AND Balance > 0 AND date(BillDate, CreditDays || ' days') < date('now', 'localtime') GROUP BY CustCode", repcode);

    /// <summary>
    /// Uses the same 'C' switch as GetOrderList, giving per customer the number of bills and their
    /// total Amount within the inclusive range.
    /// </summary>
    public List<BillSummaryList> GetBillSummaryList(string usertype, string code, string fromdate, string todate)
        => Query<BillSummaryList>("SELECT CustCode, CustName, COUNT(*) AS Bills, SUM(Amount) AS Amount FROM Bill JOIN Customer USING (CustCode)"
            + " WHERE IIF(? = 'C', CustCode, UserID) = ? AND BillDate BETWEEN ? AND ? GROUP BY CustCode", usertype, code, Date(fromdate), Date(todate));

    /// <summary>
    /// Returns bills of every balance, not just open ones, with both dates inclusive.
    /// </summary>
    public List<BillList> GetBillList(string customercode, string fromdate, string todate)
        => Query<BillList>("SELECT * FROM Bill WHERE CustCode = ? AND BillDate BETWEEN ? AND ?", customercode, Date(fromdate), Date(todate));

    public List<BillItemList> GetBillItemList(string companyid, string seqno, string tranyear)
        => Query<BillItemList>("SELECT * FROM BillItem WHERE CompanyID = ? AND SeqNo = ? AND TranYear = ?", companyid, int.Parse(seqno), int.Parse(tranyear));
}
