/*
 * Starts the order service. Start applies schema.sql from the application directory through
 * OrderService.Query, then opens a web host for OrderService at the given URL. Main defaults the
 * URL and blocks forever so the host keeps serving.
 */
using System;
using System.IO;
using System.ServiceModel.Web;
using System.Threading;

public static class Program
{
    public static void Start(string url)
    {
        OrderService.Query<object>(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        new WebServiceHost(typeof(OrderService), new Uri(url)).Open();
    }

    static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "http://localhost:8080/");
        Thread.Sleep(Timeout.Infinite);
    }
}
