/*
 * A head hit zone: a bullet hitting an object tagged Enemy or Boss deals its Damage times
 * DamageMult through the DamageManager, taken from RootObject in Start when unset, then plays
 * audio, runs the base hit and counts the head shot in static counters, with boss head shots also
 * counted apart.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Head: AS_BulletHiter {
	public int Suffix;
	public float DamageMult = 10;
	public DamageManager damageManage;
	public static int _headShot;
	public static int _bossKillsHead;
	// Use this for initialization
	void Start () {
		if (damageManage == null) {
			damageManage = RootObject.GetComponent<DamageManager>();
		}
	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet) {
		// Full damage: 10 * 10 gives 100, so one head shot kills.
		if (gameObject.tag == "Enemy" || gameObject.tag == "Boss") {
			float distance;
			distance = Vector3.Distance(bullet.pointShoot, hit.point);
			if (damageManage) {
				// The cast drops the fraction: Damage 1.25 times DamageMult 10 gives 12.5, which
				// deals 12.
				int dmg = (int)(bullet.Damage * DamageMult);
				damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, distance, Suffix);
			}
			AddAudio(hit.point);
			base.OnHit(hit, bullet);
			_headShot++;
			if (gameObject.tag == "Boss") {
				_bossKillsHead++;
			}
		}
	}
}
