using UnityEngine;

/// <summary>
/// The launchers on this object and its children, one of them current.
/// </summary>
public class WeaponController : MonoBehaviour
{
	public WeaponLauncher[] WeaponLists;
	public int CurrentWeapon;
	
	void Awake ()
	{
		WeaponLists = GetComponentsInChildren<WeaponLauncher> ();
	}
	
	public void SwitchWeapon ()
	{
		CurrentWeapon = (CurrentWeapon + 1) % WeaponLists.Length;
	}
	
	public void LaunchWeapon ()
	{
		LaunchWeapon (CurrentWeapon);
	}
	
	public void LaunchWeapon (int index)
	{
		WeaponLists[index].Shoot ();
	}
}
