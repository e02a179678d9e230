namespace NetOpenX.Rest.Client.Model
{
    /// <summary>
    /// Database kind of the company the login opens.
    /// </summary>
    public enum JNVTTipi
    {
        MSSQL,
        ORACLE,
        POSTGRESQL
    }
}
