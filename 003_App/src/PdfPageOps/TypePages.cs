namespace PdfPageOps
{
    /// <summary>
    /// The pages PageCopier.CopyPages deletes.
    /// </summary>
    internal enum TypePages
    {
        /// <summary>The even pages (2, 4, …).</summary>
        Pares,
        /// <summary>The odd pages (1, 3, …).</summary>
        Impares
    }
}
