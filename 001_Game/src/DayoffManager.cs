using System;
using System.Collections.Generic;
using UnityEngine;

// Placeholder until the managers issue writes it: the members its callers use.
public class DayoffManager : MonoBehaviour
{
    public static DayoffManager instance;

    public class Dayoff { public int DayoffID { get; set; } public float[] RelationsImpact { get; set; } }

    void Awake() { instance = this; }

    public List<Dayoff> Dayoffdialogs() { throw new NotImplementedException(); }
}
