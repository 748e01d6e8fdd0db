/*
 * Exercises the running service over HTTP on port 8081, matching raw JSON replies against
 * patterns. The fixture builds the database once per class. Tests then read seeded rows, check the
 * strict LastTS cut-off on sync calls, and save orders and receipts to read back.
 */
using System.IO;
using System.Net;
using Xunit;

public class ServiceFixture
{
    /// <summary>
    /// Deletes orders.db before Start applies the schema, then seeds rows through the same Query
    /// helper.
    /// </summary>
    public ServiceFixture()
    {
        File.Delete("orders.db");
        Program.Start("http://localhost:8081/");
        OrderService.Query<object>(File.ReadAllText("seed.sql"));
    }
}

public class OrderServiceTests : IClassFixture<ServiceFixture>
{
    // ' stands for " in the JSON here.
    static string Call(string path, string json = null)
    {
        var client = new WebClient { BaseAddress = "http://localhost:8081/", Headers = { ["Content-Type"] = "application/json" } };
        // Sends a GET when there is no body and a POST otherwise. Quotes are swapped both ways so
        // that patterns can use single quotes.
        return (json == null ? client.DownloadString(path) : client.UploadString(path, json.Replace('\'', '"'))).Replace('"', '\'');
    }

    [Theory]
    [InlineData("GetSiteResponce", null, "^true$")]
    [InlineData("LoginCredentialsChecking", "{'UserID':'S1','Password':'pw'}", "Sam")]
    [InlineData("LoginCredentialsChecking", "{'UserID':'S1','Password':''}", "Invalid")]
    [InlineData("GetUserDetails/S1", null, "Sam")]
    [InlineData("WeborderMobileMenuList/S", null, "Invoices.*Orders")]
    [InlineData("GetCustomerDetails/K1/S2", null, "^\\[]$")]
    [InlineData("GetProductDetails/P1", null, "12.5")]
    [InlineData("GetCompanyDetails/", null, "Acme")]
    [InlineData("SavePlaceOrder", "{'TranYear':'1','Items':[]}", "message':null")]
    [InlineData("PlaceReceipt", "{'ReceiptDate':'2026-6-1','Amount':'1'}", "^'Error")]
    [InlineData("GetOutstandingSummary/0/S1/K1", null, "'40'.*'30'")]
    [InlineData("GetOutstandingDetail/K1/C1", null, "^\\[{'Amount':'100'[^{]*$")]
    [InlineData("GetCreditDaysExceedCustomers/S1", null, "^\\[{'Balance':'70'[^{]*$")]
    [InlineData("GetBillList/K1/2026-01-01/2026-12-31", null, "^\\[{'Amount':'50'.*'9'")]
    [InlineData("GetBillSummaryList/S/S1/2020-01-01/2020-01-01", null, "'100'.*'20'")]
    [InlineData("GetBillItemList/C1/1/2026", null, "'Qty':'4'")]
    public void Answers(string path, string json, string pattern)
    {
        Assert.Matches(pattern, Call(path, json));
    }

    [Fact]
    public void SyncAnswersRowsNewerThanLastTS()
    {
        // Seeded rows stamped 3 must appear for a last stamp of 2 and vanish for 3, because the
        // comparison is strict.
        foreach (var path in "GetAreaDetails GetConfigurationData MobileOfflineDataSyncSettings GetScrollMessage GetCompanyWiseTotalStock GetCustomerTransactionHistory GetUserOrderSeqNumber/S1/S/4".Split())
        {
            Assert.Contains("'TS':'3'", Call(path + "/2"));
            Assert.DoesNotContain("'TS':'3'", Call(path + "/3"));
        }
        Assert.Throws<WebException>(() => Call("GetAreaDetails/abc"));
    }

    [Fact]
    public void OrdersAndReceiptsAreSaved()
    {
        var order = "{'CompanyID':'C9','TranYear':'2026','CustCode':'K1','OrderDate':'2026-06-01','Items':[{'Code':'P1','Qty':'2','Rate':'2.5'},";
        // This order fails on Qty "x" and rolls back, so the next two orders get SeqNo 1 and 2,
        // with totals 2×2.5+3×1=8 and 2×2.5+1×1=6.
        Call("SavePlaceOrder", order + "{'Qty':'x'}]}");
        Call("SavePlaceOrder", order + "{'Qty':'3','Rate':'1'}]}");
        Assert.Contains("'SeqNo':'2'", Call("SavePlaceOrder", order + "{'Code':'P2','Qty':'1','Rate':'1'}]}"));
        Assert.Matches("'8',.*'6',", Call("GetOrderList/C/K1/2026-06-01/2026-06-01"));
        Assert.Matches("'P1'.*'P2'", Call("GetOrderItemList/2/C9/2026"));
        Call("PlaceReceipt", "{'ReceiptDate':'2026-06-01','Amount':'12.5'}");
        Assert.Contains("'12.5',", Call("GetCustomerTransactionHistory/0"));
    }
}
