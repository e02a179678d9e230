namespace NetOpenX.Rest.Client.Model
{
    /// <summary>
    /// A result that carries the service's error code; "401" makes oAuth2.Call log in again.
    /// </summary>
    public interface IErrorResult
    {
        string ErrorCode { get; set; }
    }
}
