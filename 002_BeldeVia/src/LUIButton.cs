/*
 * Declares no members, so it acts as a bare MonoBehaviour.
 */
using UnityEngine;

public class LUIButton : MonoBehaviour
{
}
