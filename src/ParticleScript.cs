using UnityEngine;

    /// <summary>
	/// This class is responsible for playing out the particle effects
	/// </summary>
	public class ParticleScript : MonoBehaviour
	{
		/// <summary>
		/// Set in Awake, so the last one to wake wins. Callers need one of these in the scene.
		/// </summary>
		public static ParticleScript Instance;

		public ParticleSystem FireWorks;
		public ParticleSystem WaterDrop;

		void Awake()
		{
			Instance = this;
		}
		public void FireWorksMethod(Vector3 position)
		{
			MakeEffect(FireWorks, position);
		}
		public void WaterDropEffectMethod(Vector3 position)
		{
			MakeEffect(WaterDrop, position);
		}

		/// <summary>
		/// Plays a copy of the given effect at the point, and removes the copy once it has played.
		/// </summary>
		private void MakeEffect(ParticleSystem originalEffect, Vector3 position)
		{
			ParticleSystem effect = Instantiate(originalEffect, position, Quaternion.identity);
			effect.Play();
			Destroy(effect.gameObject, effect.duration);
		}

	}
