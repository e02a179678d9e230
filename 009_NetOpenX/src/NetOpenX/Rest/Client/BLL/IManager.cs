namespace NetOpenX.Rest.Client.BLL
{
    /// <summary>
    /// Marks the managers that oAuth2.CreateManager can build; each takes the oAuth2 in its constructor.
    /// </summary>
    public interface IManager
    {
    }
}
