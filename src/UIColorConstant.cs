using UnityEngine;

/// <summary>
/// Button colours: label and icon, labelled button background, and icon-only button, each normal
/// and pressed.
/// </summary>
public class UIColorConstant
{
    public static readonly Color lblNormalColor = new Color(1f, 1f, 1f);
    public static readonly Color lblDownColor = new Color(0.2f, 0.2f, 0.2f);
    public static readonly Color btnNormalColor = new Color(0.1f, 0.45f, 0.8f);
    public static readonly Color btnDownColor = new Color(1f, 0.8f, 0.1f);
    public static readonly Color btnNoLabelNormalColor = new Color(1f, 1f, 1f, 0.8f);
    public static readonly Color btnNoLabelDownColor = new Color(1f, 1f, 1f);
}
