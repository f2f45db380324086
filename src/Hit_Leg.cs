/*
 * Applies leg-shot damage to enemies and bosses through their damage manager, plays hit audio,
 * then passes the hit to the base handler. Static counters are shared by every leg instance and
 * hold an animation code and the boss leg-hit tally.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Leg: AS_BulletHiter {
	public int Suffix;
	public float DamageMult = 1;
	public DamageManager damageManage;
	public static int _legShot;
	public static int _bossKillsLeg;
	public static int _runAnimation1;
	// Use this for initialization
	void Start () {
		// Statics are shared by all legs, so every leg's Start resets them; the boss kills only
		// while no shot is counted, so a unit that spawns later keeps a kill.
		_runAnimation1 = 0;
		if (_legShot == 0)
			_bossKillsLeg = 0;
		if (damageManage == null) {
			damageManage = RootObject.GetComponent<DamageManager>();
		}
	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet) {
		// Mission 5 handles only enemies and sets animation code 2; other missions set code 1 and
		// also handle bosses.
		if (SceneManager.getMission () == 5) {
			if (gameObject.tag == "Enemy") {
					float distance;
					distance = Vector3.Distance(bullet.pointShoot, hit.point);
					if (damageManage) {
						// The cast comes before the division, so 50 damage at multiplier 1 gives
						// 50 / 3 = 16.
						int dmg = (int)(bullet.Damage * DamageMult) / 3;
						damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, distance, Suffix);
						_runAnimation1 = 2;
					}
					AddAudio(hit.point);
					base.OnHit(hit, bullet);
			}
		} else {
			if (gameObject.tag == "Enemy") {
				float distance;
				distance = Vector3.Distance(bullet.pointShoot, hit.point);
				if (damageManage) {
					int dmg = (int)(bullet.Damage * DamageMult) / 3;
					damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, distance, Suffix);
					_runAnimation1 = 1;
				}
				AddAudio(hit.point);
				base.OnHit(hit, bullet);
			}
			if (gameObject.tag == "Boss") {
				float distance;
				distance = Vector3.Distance(bullet.pointShoot, hit.point);
				if (damageManage) {
					int dmg = (int)(bullet.Damage * DamageMult) / 12;
					damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, distance, Suffix);
					_runAnimation1 = 1;
				}
				AddAudio(hit.point);
				base.OnHit(hit, bullet);
				// The kill count rises only on the hit that brings this shared counter to exactly
				// 12.
				_legShot++;
				if (_legShot == 12) {
					_bossKillsLeg++;
				}
			}
		}
	}
}
