namespace PDFPlugins.Resources
{
    /// <summary>
    /// The menu texts of the page plug-ins.
    /// </summary>
    internal static class PDFPluginMessages
    {
        internal static string PDFPluginMessage_DeleteOddPages => Entities.Configuration.Helper.FilesConfiguration.Spanish ? "Eliminar páginas impares" : "Delete odd pages";

        internal static string PDFPluginMessage_DeletePairPages => Entities.Configuration.Helper.FilesConfiguration.Spanish ? "Eliminar páginas pares" : "Delete even pages";
    }
}
