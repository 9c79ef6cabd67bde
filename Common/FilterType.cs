namespace IxtaVel.Common
{
    /// <summary>
    /// How a report grid column is filtered.
    /// </summary>
    public enum FilterType
    {
        Default,
        Auto,
        None
    }
}
