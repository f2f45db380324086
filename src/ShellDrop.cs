/*
 * Plays a random clip from Sounds on each collision and spawns ParticleHit there, destroying it
 * after three seconds. Pitch follows Time.timeScale with a floor of 0.5.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ShellDrop : MonoBehaviour
{
	private AudioSource audiosource;
	public GameObject ParticleHit;
	public AudioClip[] Sounds;
	void Start() {
		if (audio != null && Sounds != null && Sounds.Length>0) {
			// audiosource stays null when no clips are set, which turns off both sound paths.
			audiosource = audio;
		}
	}
	void Update () {		
		if (audiosource != null && Sounds != null && Sounds.Length>0) {
			audiosource.pitch = Time.timeScale;
			if(audiosource.pitch < 0.5f)
				audiosource.pitch = 0.5f;	
		}
	}
	void OnCollisionEnter(Collision collision) {
		if (audiosource != null && Sounds != null && Sounds.Length>0) {
			audiosource.PlayOneShot(Sounds[Random.Range(0,Sounds.Length)]);
		}
		if(ParticleHit)
		{
			Destroy(Instantiate(ParticleHit, this.transform.position, this.transform.rotation),3);
		}
	}
}
