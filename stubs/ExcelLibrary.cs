// Stand-in for the ExcelLibrary package, which no registry here serves: only its namespace is named.
namespace ExcelLibrary.SpreadSheet
{
}
