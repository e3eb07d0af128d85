/*
 * Exposes the most recently awakened instance through the static Instance field.
 */
using UnityEngine;

public class MultifightDead : MonoBehaviour {

    public static MultifightDead Instance = null;

    void Awake()
    {
        Instance = this;
    }
}
