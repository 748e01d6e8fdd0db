/*
 * Plain data holders: a product record with all-string fields, and a pair of success and error
 * message strings.
 */
using System.Web;

public class Products
{
    public string Code;
    public string name;
    public string Price;
    public string Outstanding;
    public Products()
    {
    }
}
public class ExceptionMessage
{
    public string successmessage { get; set; }
    public string errormessage { get; set; }
}
