using UnityEngine;

/// <summary>
/// Starting stats of both guns, written on the first run. Gun1's reach 1.0 with its full upgrade
/// path.
/// </summary>
public class WeaponFeatures {

	public void setWeaponPrefs () {
		PlayerPrefs.SetFloat("ACCURACY1", 0.2f);
		PlayerPrefs.SetFloat("ZOOM1", 0.2f);
		PlayerPrefs.SetFloat("DAMAGE1", 0.1f);
		PlayerPrefs.SetFloat("CLIP1", 0.3f);
		PlayerPrefs.SetFloat("STABILITY1", 0.6f);

		PlayerPrefs.SetFloat("ACCURACY2", 0.4f);
		PlayerPrefs.SetFloat("ZOOM2", 0.6f);
		PlayerPrefs.SetFloat("DAMAGE2", 0.2f);
		PlayerPrefs.SetFloat("CLIP2", 0.2f);
		PlayerPrefs.SetFloat("STABILITY2", 0.2f);
	}
}
