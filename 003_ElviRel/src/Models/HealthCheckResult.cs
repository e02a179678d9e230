namespace DorlevelServicesHealthCheckClasses
{
    /// <summary>
    /// Body of a service's HealthCheck answer. HealthCheckerJob counts the service healthy only
    /// when IsSuccessful is true.
    /// </summary>
    public class HealthCheckResult
    {
        public bool IsSuccessful { get; set; }
    }
}
