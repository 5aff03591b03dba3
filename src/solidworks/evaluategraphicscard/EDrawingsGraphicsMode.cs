namespace SolidWorks.EvaluateGraphicsCard
{
    /// <summary>
    /// The graphics mode a viewer should use for the current card.
    /// </summary>
    public enum EDrawingsGraphicsMode
    {
        EgmSoftwareOgl,
        EgmHardwareOgl,
        EgmCardNotFound
    }
}
