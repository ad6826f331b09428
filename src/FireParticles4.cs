/*
 * A left click whose ray hits a collider within 200 units spawns a ParticleA copy at the hit
 * point.
 */
using UnityEngine;

[System.Serializable]
public partial class FireParticles4 : MonoBehaviour
{
    public virtual void Update()
    {
        RaycastHit hit;
        var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        if(Input.GetMouseButtonDown(0) && Physics.Raycast(ray,out hit,200f))
        {
            var newParticles = (GameObject)Object.Instantiate(ParticleA,hit.point,Quaternion.identity);
            // Removes each copy after 12 seconds so repeated clicks don't leave spawned objects
            // behind.
            Destroy(newParticles,12f);
        }
    }
    public virtual void Main()
    {
    }
}
