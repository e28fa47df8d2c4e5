/*
 * Adds no members, so it behaves as a plain MonoBehaviour.
 */
using UnityEngine;

public class LEBehaviour : MonoBehaviour
{
}
