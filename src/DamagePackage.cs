using UnityEngine;

/// <summary>
/// Carries one hit's damage with the object causing it.
/// </summary>
public struct DamagePackage 
{
    /// <summary>
    /// The number of hit points to be taken from the target.
    /// </summary>
    public int Damage;
    /// <summary>
    /// The Game Object that is causing the damage.
    /// </summary>
    public GameObject Owner;
}
