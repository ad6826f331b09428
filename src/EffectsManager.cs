/*
 * Keeps a static reference to an EffectsManager component for global access.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class EffectsManager : MonoBehaviour
{
    public static EffectsManager instance;

    void Awake()
    {
        // Each later Awake replaces the previous reference.
        instance = this;
    }
}
