// Stand-in for DevExpress (not served): a plain report renderer drawing with System.Drawing.
namespace DevExpress.XtraPrinting
{
    /// <summary>The commands of the preview; PrintingSystem.ExecCommand carries them out on the pages.</summary>
    public enum PrintingSystemCommand
    {
        None,
        Background, ClosePreview, File, FillBackground, Find, HandTool, Magnifier, MultiplePages, Open, PageLayout,
        PageLayoutContinuous, PageLayoutFacing, Print, QuickPrint, Save, ShowFirstPage, ShowLastPage, ShowNextPage,
        ShowPrevPage, StopPageBuilding, View, Watermark, ZoomIn, ZoomOut, Zoom, ViewWholePage, ZoomToPageWidth,
        ExportCsv, ExportFile, ExportGraphic, ExportHtm, ExportMht, ExportPdf, ExportRtf, ExportTxt, ExportXls, ExportXlsx,
        SendCsv, SendFile, SendGraphic, SendMht, SendPdf, SendRtf, SendTxt, SendXls, SendXlsx
    }
}
