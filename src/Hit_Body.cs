using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_Body: AS_BulletHiter {
	public int Suffix;
	public float DamageMult = 10;
	public DamageManager damageManage;
	public static int _bodyShot;
	public static int _bossKillsBody;
	public static int _runAnimation;
	// Use this for initialization
	void Start () {
		// Statics are shared by all bodies, so every body's Start resets them; the boss kills only
		// while no shot is counted, so a unit that spawns later keeps a kill.
		_runAnimation = 0;
		if (_bodyShot == 0)
			_bossKillsBody = 0;
		if (damageManage == null) {
			damageManage = RootObject.GetComponent<DamageManager>();
		}
	}
	public override void OnHit (RaycastHit hit, AS_Bullet bullet) {
		// In mission 5 only Enemy bodies take damage, and the animation flag becomes 2.
		if (SceneManager.getMission () == 5) {
			if (gameObject.tag == "Enemy") {
				float distance;
				distance = Vector3.Distance(bullet.pointShoot, hit.point);
				if (damageManage) {
					int dmg = (int)(bullet.Damage * DamageMult) / 2;
					damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, distance, Suffix);
					_runAnimation = 2;
				}
				AddAudio(hit.point);
				base.OnHit(hit, bullet);
			}
		} else {
			if (gameObject.tag == "Enemy") {
				float distance;
				distance = Vector3.Distance(bullet.pointShoot, hit.point);
				if (damageManage) {
					// Half damage: 100 gives 50, so two body shots kill.
					int dmg = (int)(bullet.Damage * DamageMult) / 2;
					damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, distance, Suffix);
					_runAnimation = 1;
				}
				AddAudio(hit.point);
				base.OnHit(hit, bullet);
			}
			if (gameObject.tag == "Boss") {
				float distance;
				distance = Vector3.Distance(bullet.pointShoot, hit.point);
				if (damageManage) {
					// Bosses take a sixth: 100 gives 16.
					int dmg = (int)(bullet.Damage * DamageMult) / 6;
					damageManage.ApplyDamage(dmg, bullet.transform.forward * bullet.HitForce, distance, Suffix);
					_runAnimation = 1;
				}
				AddAudio(hit.point);
				base.OnHit(hit, bullet);
				_bodyShot++;
				// Equality, so the kill counts once when hits reach six.
				if (_bodyShot == 6) {
					_bossKillsBody++;
				}
			}
		}
	}
}
