/*
 * Exposes the last awakened instance through a static field and initializes the Soomla store with
 * the game's store assets on Start.
 */
using UnityEngine;
using UnityEngine.UI;
using Soomla.Store;

public class SoomlaManager : MonoBehaviour {

    public static SoomlaManager instance;

    void Awake()
    {
        instance = this;
    }

    void Start () {
        SoomlaStore.Initialize(new Soomla.Store.Game.GameStoreAssets());
    }
}
