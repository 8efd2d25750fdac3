namespace SylaRix
{
    /// <summary>
    /// DataBar variants. The values are the &lt;GS&gt; codes named in each comment.
    /// </summary>
    public enum Databar_Symbology
    {
        Omnidirectional_Truncated = 29, //<GS>=29, 33 -> !âˆž, Default
        Limited = 30, //<GS>=30, 33 -> !âˆž
        Expanded = 31, //<GS>=31, 33 -> !âˆž
        Stacked = 79, //<GS>=79, 33 -> !79
        StackedOmnidirectional = 80, //<GS>=80, 33 -> !79
        ExpandedStacked = 81 //<GS>=81, 33 -> !81
    }
}
