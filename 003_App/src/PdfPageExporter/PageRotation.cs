namespace PdfPageExporter
{
    /// <summary>
    /// How PdfExportCommand halves a page: Auto takes Portrait when the page is at least as high
    /// as it is wide, else Landscape.
    /// </summary>
    internal enum PageRotation
    {
        Auto,
        Portrait,
        Landscape
    }
}
