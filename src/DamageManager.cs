using UnityEngine;

public class DamageManager : MonoBehaviour {
	public static int _hittedBullets;
	public int HP = 100;
	public GameObject DeadBody;

	/// <summary>
	/// Counts the hit and lowers HP. At 0 or below the unit dies once: the player scores the kill,
	/// or for a civilian fails the mission at once, since the civilian's delayed failure goes with
	/// it; the dead body takes its place pushed by the shot, and the unit is removed.
	/// </summary>
	public void ApplyDamage (int damage, Vector3 velocity, float distance, int suffix) {
		if (HP <= 0) {
			return;
		}
		_hittedBullets++;
		HP -= damage;
		if (HP <= 0) {
			GameObject player = GameObject.FindWithTag("Player");
			if (gameObject.tag == "Civilian") {
				Hit_civilian._missionfailed = 2;
			} else if (player) {
				player.GetComponent<ScoreManager>().AddScore(suffix, distance);
			}
			if (DeadBody) {
				GameObject body = (GameObject)Instantiate(DeadBody, transform.position, transform.rotation);
				body.GetComponent<RagdollForce>().startingVelocity = velocity;
			}
			Destroy(gameObject);
		}
	}
}
