using System;
using System.Collections;
using UnityEngine;

// Placeholder until the managers issue writes it: the members its callers use.
public class AdsManager : MonoBehaviour
{
    public static AdsManager instance;

    void Awake() { instance = this; }

    public IEnumerator ShowInterstitial() { throw new NotImplementedException(); }
}
