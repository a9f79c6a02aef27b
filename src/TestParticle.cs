/*
 * Logs this object's name at start and the name of each object its particles hit.
 */
using UnityEngine;

public class TestParticle : MonoBehaviour
{
    private void Start()
    {
        print(gameObject.name);
    }

    private void OnParticleCollision(GameObject hittingObj)
    {
        print("Hitting Object " + hittingObj.name);
    }
}
