namespace BelveTec.MyExifLib
{
    /// <summary>
    /// The orders of MetaData.Sort: by group, then name, or by name alone.
    /// </summary>
    public enum MetaDataSortType
    {
        IncludeGroups,
        NotIncludeGroups
    }
}
