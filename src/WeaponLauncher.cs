using UnityEngine;

/// <summary>
/// A gun or missile rack. A shot hits the nearest tagged object within Distance and AimAngle of
/// forward at once; an empty launcher reloads over ReloadTime.
/// </summary>
public class WeaponLauncher : MonoBehaviour
{
	public Sprite Icon;
	public int AmmoMax = 10;
	public float ReloadTime = 2, FireRate = 0.2f;
	public int Damage = 50;
	public float Distance = 1000, AimAngle = 30;
	public string[] TargetTag = { "Enemy" };
	public bool InfinityAmmo;
	public int Ammo;
	/// <summary>
	/// Share of the reload still to go: 1 when the last round goes, 0 when loaded.
	/// </summary>
	public float ReloadingProcess;
	private float nextShot;
	
	void Awake ()
	{
		Ammo = AmmoMax;
	}
	
	void Update ()
	{
		if (ReloadingProcess > 0) {
			ReloadingProcess -= Time.deltaTime / ReloadTime;
			if (ReloadingProcess <= 0) {
				ReloadingProcess = 0;
				Ammo = AmmoMax;
			}
		}
	}
	
	public void Shoot ()
	{
		if (ReloadingProcess > 0 || Time.time < nextShot || Ammo <= 0)
			return;
		nextShot = Time.time + FireRate;
		
		GameObject target = null;
		float nearest = Distance;
		foreach (string tag in TargetTag) {
			foreach (GameObject obj in GameObject.FindGameObjectsWithTag (tag)) {
				Vector3 dir = obj.transform.position - transform.position;
				if (dir.magnitude <= nearest && Vector3.Angle (transform.forward, dir) <= AimAngle) {
					nearest = dir.magnitude;
					target = obj;
				}
			}
		}
		if (target) {
			DamagePackage damage = new DamagePackage ();
			damage.Damage = Damage;
			damage.Owner = transform.root.gameObject;
			target.GetComponent<DamageManager> ().ApplyDamage (damage);
		}
		
		if (!InfinityAmmo) {
			Ammo--;
			if (Ammo <= 0)
				ReloadingProcess = 1;
		}
	}
}
