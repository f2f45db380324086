using UnityEngine;

/// <summary>
/// A fired bullet: on its first frame it casts a ray along its forward, hands the hit to the part it
/// struck, and is removed.
/// </summary>
public class AS_Bullet : MonoBehaviour {
	public Vector3 pointShoot;
	public int Damage = 10;
	public float HitForce = 10;

	void Start () {
		RaycastHit hit;
		if (Physics.Raycast(transform.position, transform.forward, out hit)) {
			AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter>();
			if (hiter) {
				hiter.OnHit(hit, this);
			}
		}
		Destroy(gameObject);
	}
}
