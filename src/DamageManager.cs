using UnityEngine;

public class DamageManager : MonoBehaviour
{
	public int HP = 100;
	
	public void ApplyDamage (DamagePackage damage)
	{
		bool alive = HP > 0;
		HP -= damage.Damage;
		// Death runs once, on the hit that takes HP from above 0 to 0 or below.
		if (alive && HP <= 0) {
			FlightOnDead dead = GetComponent<FlightOnDead> ();
			if (dead)
				dead.OnDead (damage.Owner);
			else
				Destroy (gameObject);
		}
	}
}
