using UnityEngine;

/// <summary>
/// Base of the game's menu screens.
/// </summary>
public class SsBaseMenu : MonoBehaviour
{
}
