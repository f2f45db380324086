using UnityEngine;

public class Gun : MonoBehaviour {
	public static int _shootedBullets;
	public GameObject Bullet;
	public GameObject Shell;

	void Start () {
		// Each mission's player brings its own gun, so the shot count starts again with it.
		_shootedBullets = 0;
	}

	/// <summary>
	/// Called by the fire button: counts the shot, fires a bullet along the gun's aim and drops a
	/// spent shell.
	/// </summary>
	public void Shoot () {
		_shootedBullets++;
		GameObject bullet = (GameObject)Instantiate(Bullet, transform.position, transform.rotation);
		bullet.GetComponent<AS_Bullet>().pointShoot = transform.position;
		if (Shell) {
			Instantiate(Shell, transform.position, transform.rotation);
		}
	}
}
