/*
 * A component whose Start and Update bodies are empty.
 */
using UnityEngine;

public class InterAdFsmCs : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
