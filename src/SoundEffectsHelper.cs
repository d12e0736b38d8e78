using UnityEngine;

    /// <summary>
	/// This class is responsible for playing out some sound effect
	/// </summary>
	public class SoundEffectsHelper : MonoBehaviour
	{
		/// <summary>
		/// Set in Awake, so the last one to wake wins. Callers need one of these in the scene.
		/// </summary>
		public static SoundEffectsHelper Instance;
        private static float Volume = 1.0f;

		public AudioClip WaterSplashSound;

		void Awake()
		{
			Instance = this;
		}
		public void WaterSplashSoundEffect()
		{
			MakeSound(WaterSplashSound);
		}

		/// <summary>
		/// Plays a sound by creating an empty game object with an AudioSource
		/// and attaching it to the given sound.
		/// </summary>
		private void MakeSound(AudioClip originalClip)
		{
			// The clip plays at this helper's position, not the caller's.
			AudioSource.PlayClipAtPoint(originalClip, transform.position, Volume);


		}

	}
