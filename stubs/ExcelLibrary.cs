// Stand-in for the ExcelLibrary package, not served here: only its namespace is named.
namespace ExcelLibrary.SpreadSheet
{
}
