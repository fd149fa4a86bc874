namespace BelveTec.MyExifLib
{
    /// <summary>
    /// The GDI+ type codes of PropertyItem.Type.
    /// </summary>
    public enum TagTypeEnum
    {
        Byte = 1,
        Ascii = 2,
        Short = 3,
        Long = 4,
        Rational = 5,
        Undefined = 7,
        SLong = 9,
        SRational = 10
    }
}
