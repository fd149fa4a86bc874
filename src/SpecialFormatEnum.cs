namespace BelveTec.MyExifLib
{
    /// <summary>
    /// How the bytes of a tag are turned into text beside its type.
    /// </summary>
    public enum SpecialFormatEnum
    {
        None,
        Utf8,
        Allchars
    }
}
