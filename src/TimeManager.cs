/*
 * Each Space press spawns and plays a copy of the assigned particle prefab.
 */
using UnityEngine;

public class TimeManager : MonoBehaviour
{

    public GameObject particleSystem;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
		{
			GameObject effect = Instantiate(particleSystem);
			effect.GetComponent<ParticleSystem>().Play();
			// Removal waits the prefab's main duration plus one second, so a 5-second system is
			// destroyed after 6.
			Destroy(effect, particleSystem.GetComponent<ParticleSystem>().main.duration + 1);
		}
    }

    private void OnParticleCollision(GameObject other)
    {
    }
}
