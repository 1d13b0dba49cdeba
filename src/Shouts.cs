/*
 * Returns this object to the CardSpawner pool once its Animation stops playing.
 */
using UnityEngine;
using PathologicalGames;

public class Shouts : MonoBehaviour
{
    void Update()
    {
        if (GetComponent<Animation>().isPlaying == false && gameObject.activeSelf == true)
            PoolManager.Pools["CardSpawner"].Despawn(transform);
    }
}
