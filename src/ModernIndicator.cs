using UnityEngine;

/// <summary>
/// The modern jets' indicator. It adds nothing to Indicator.
/// </summary>
public class ModernIndicator : Indicator
{
}
