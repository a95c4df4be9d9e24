/*
 * Declares two selector enums: a mouse input source and a target quantity.
 */
using UnityEngine;

public enum MouseCodeEnum
{
    None,
    ScrollWheel,
    X,
    Y
}

public enum TargetEnum
{
    Height,
    Distance,
    PanX,
    PanY,
    Pivot,
}
