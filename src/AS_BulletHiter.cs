using UnityEngine;

/// <summary>
/// Base of every part a bullet can hit. Subclasses decide what a hit does; this class spawns the hit
/// effect and plays the impact sounds.
/// </summary>
public class AS_BulletHiter : MonoBehaviour {
	public GameObject RootObject;
	public GameObject ParticleHit;
	public AudioClip[] Sounds;

	void Awake () {
		// Set before any subclass Start, which reads the DamageManager from it.
		if (RootObject == null) {
			RootObject = transform.root.gameObject;
		}
	}

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet) {
		if (ParticleHit) {
			// Each hit effect is removed 3 seconds after it spawns.
			Destroy(Instantiate(ParticleHit, hit.point, transform.rotation), 3);
		}
	}

	public void AddAudio (Vector3 point) {
		if (Sounds != null && Sounds.Length > 0) {
			AudioSource.PlayClipAtPoint(Sounds[Random.Range(0, Sounds.Length)], point);
		}
	}
}
