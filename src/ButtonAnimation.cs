using UnityEngine;

/// <summary>
/// The idle animation of an upgrade button. SubWeaponUpgradeButton switches it on, through enabled,
/// once the button has scaled in; nothing else about it is used.
/// </summary>
public class ButtonAnimation : MonoBehaviour
{
}
