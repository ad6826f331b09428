/*
 * Shows exactly one body, one hair and one shoes object on the character by toggling GameObjects
 * in three arrays. Each public method except DisableAllObjects first hides every entry, then
 * activates one index per array. The indexes come from the caller, from Random.Range, or from
 * DataManager.
 */
using UnityEngine;

public class PlayerCustomization : MonoBehaviour
{
    public GameObject[] PlayerBodies;
    public GameObject[] PlayerHairs;
    public GameObject[] PlayerShoes;

    public void Customize(int bodyID, int hairID, int shoesID)
    {
        // Hiding everything first keeps one item per category visible. An out-of-range ID throws
        // after all items are already hidden.
        DisableAllObjects();
        PlayerBodies[bodyID].SetActive(true);
        PlayerHairs[hairID].SetActive(true);
        PlayerShoes[shoesID].SetActive(true);
    }

    public void RandomCustomization()
    {
        DisableAllObjects();
        // Integer Random.Range excludes its maximum, so each index stays within 0..Length-1. An
        // empty array gives Range(0,0), which is 0, and indexing it throws.
        PlayerBodies[Random.Range(0, PlayerBodies.Length)].SetActive(true);
        PlayerHairs[Random.Range(0, PlayerHairs.Length)].SetActive(true);
        PlayerShoes[Random.Range(0, PlayerShoes.Length)].SetActive(true);
    }

    public void CharacterCustomization()
    {
        DisableAllObjects();
        PlayerBodies[DataManager.instance.PlayerBody()].SetActive(true);
        PlayerHairs[DataManager.instance.PlayerHair()].SetActive(true);
        PlayerShoes[DataManager.instance.PlayerShoes()].SetActive(true);
    }

    public void DisableAllObjects()
    {
        for (int i = 0, max = PlayerBodies.Length; i < max; i++)
        {
            PlayerBodies[i].SetActive(false);
        }

        for (int i = 0, max = PlayerHairs.Length; i < max; i++)
        {
            PlayerHairs[i].SetActive(false);
        }

        for (int i = 0, max = PlayerShoes.Length; i < max; i++)
        {
            PlayerShoes[i].SetActive(false);
        }
    }
}
