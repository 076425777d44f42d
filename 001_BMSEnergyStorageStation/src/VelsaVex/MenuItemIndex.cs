namespace VelsaVex
{
    /// <summary>
    /// Language ids of the on/off texts: OnState/OffState are the suffixes of menu captions,
    /// StateOn/StateOff the texts of a state label.
    /// </summary>
    public enum MenuItemIndex
    {
        OffState = 29,
        OnState = 118,
        StateOn = 599,
        StateOff = 600
    }
}
