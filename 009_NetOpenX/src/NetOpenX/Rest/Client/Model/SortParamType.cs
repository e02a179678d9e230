namespace NetOpenX.Rest.Client.Model
{
    /// <summary>
    /// Sort direction; its name goes into the sort query as given, e.g. "Code DESC".
    /// </summary>
    public enum SortParamType
    {
        ASC,
        DESC
    }
}
