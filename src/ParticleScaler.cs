using UnityEngine;

// Scales and sorts the particle systems under its object (there are no particles here).
public class ParticleScaler : MonoBehaviour {

	public float particleScale = 1f;
	public float scale_start = 1f;

	public void setParticleSystemSortLayer(int sortingOrder) {
	}
}
