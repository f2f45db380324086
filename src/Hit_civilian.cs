/*
 * Forwards a bullet hit to a DamageManager, taken from RootObject if unassigned, then plays audio,
 * runs the base handling, and two seconds later sets the static _missionfailed to 2, which each
 * Start resets to 0.
 */
using UnityEngine;

[RequireComponent(typeof(CapsuleCollider))]
public class Hit_civilian : AS_BulletHiter
{
	public static int _headShot;

	public DamageManager damageManage;
	public GUISkin skin;
	
	public int Suffix = 2;
	public float DamageMult = 3.0f;
	
	public static int _missionfailed;
	
	void Start(){
		_missionfailed = 0;
		
		if (damageManage == null)
		{
			damageManage = RootObject.GetComponent<DamageManager>();
		}
	}
	
	public override void OnHit( RaycastHit hit, AS_Bullet bullet )
	{
		float dist = Vector3.Distance(bullet.pointShoot, hit.point);
		
		if(damageManage)
		{
			// The cast truncates: Damage 10.5 × 3.0 = 31.5 gives 31.
			int damageStrength = (int)(bullet.Damage*DamageMult);
			
			damageManage.ApplyDamage( damageStrength , bullet.transform.forward * (int)bullet.HitForce  , dist, Suffix);
		}
				
		AddAudio(hit.point);
		
		base.OnHit(hit, bullet);

		Invoke("loadLevel2",2);
	}

	void loadLevel2()
	{
		_missionfailed = 2;
	}
}
