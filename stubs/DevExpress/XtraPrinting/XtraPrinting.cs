// Stands in for DevExpress.XtraPrinting; grid export to XLSX is GridView.ExportToXlsx (XtraGrid stand-in).
namespace DevExpress.XtraPrinting
{
    // The program names this namespace in usings only.
    static class NamespaceAnchor { }
}
