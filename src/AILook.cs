/*
 * Turns this object toward the nearest object carrying any TargetTag tag and fires a randomly
 * chosen weapon while facing it. With no target, each frame scans every tagged object, keeps the
 * closest, rolls a weapon index and stamps the pick time. With a target, it eases rotation toward
 * it and drops it three seconds after picking, forcing a rescan.
 */
using UnityEngine;

[RequireComponent(typeof(WeaponController))]
public class AILook : MonoBehaviour {

	int indexWeapon;
	public string[] TargetTag = new string[] { "Enemy" };
	GameObject target;
	WeaponController weapon;
	float timeAIattack;

	// Use this for initialization
	void Start () {
		weapon = GetComponent<WeaponController>();
	}
	
	// Update is called once per frame
	void Update () {
		if(target){
			var targetLook = Quaternion.LookRotation(target.transform.position - transform.position);
			transform.rotation = Quaternion.Lerp(transform.rotation, targetLook, Time.deltaTime * 3);
			Vector3 targetDir = (target.transform.position - transform.position).normalized;
			float dot = Vector3.Dot(targetDir, transform.forward);
			// A dot product above 0.9 means the target is within about 26 degrees of forward.
			if(dot > 0.9f){
				if(weapon){
					weapon.LaunchWeapon(indexWeapon);
				}
			}
			if(Time.time > timeAIattack + 3f){
				target = null;
			}
		}else{
			float minorDist = int.MaxValue;
			for (int i = 0; i < TargetTag.Length; i++) {
				if(GameObject.FindGameObjectsWithTag(TargetTag[i]).Length > 0){
					GameObject[] targetTags = GameObject.FindGameObjectsWithTag(TargetTag[i]);
					for (int j = 0; j < targetTags.Length; j++) {
						float distance = Vector3.Distance(targetTags[j].transform.position, transform.position);
						if(minorDist > distance){
							minorDist = distance;
							target = targetTags[j];
							if(weapon){
								indexWeapon = Random.Range(0,weapon.WeaponLists.Length);
							}
							timeAIattack = Time.time;
						}
					}
				}
			}
		}
	}
}
