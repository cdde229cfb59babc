namespace Entities.Enums
{
    /// <summary>
    /// What a FileEn's path names.
    /// </summary>
    public enum FileTypes
    {
        File,
        Folder
    }
}
