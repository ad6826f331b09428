using UnityEngine;

public partial class FireParticles4
{
    // The effect spawned where a click hits a collider.
    public GameObject ParticleA;
}
