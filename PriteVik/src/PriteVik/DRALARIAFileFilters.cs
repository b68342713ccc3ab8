/*
 * Export file format codes, numbered to match save-dialog filter positions.
 */
namespace PriteVik
{
    public enum DRALARIAFileFilters
    {
        ExcelFiles = 1,
        CSVFiles   = 2,
        TextFile   = 3
              
    }

}
