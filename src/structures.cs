/*
 * Declares a damage payload of an amount plus its owning GameObject, and target movement
 * categories.
 */
using UnityEngine;
public struct DamagePackage
{
	public int Damage;
	public GameObject Owner;
}
public enum TargetBehavior{
	Static,
	Moving,
	Flying
}
