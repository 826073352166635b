/*
 * Each physics step, checks the legacy particle emitter. Once it has no live particles, this
 * object and all its children are deactivated, which also stops these checks.
 */
using System;

using UnityEngine;

[Serializable]
public class effect_particle_hide : MonoBehaviour
{
    public virtual void FixedUpdate() 
    {
        if(particleEmitter.particleCount==0)
            gameObject.SetActiveRecursively(false);
    }
    
    public virtual void Main() 
    {
    }
}
