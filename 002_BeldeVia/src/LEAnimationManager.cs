/*
 * Nests the easing kinds, Step through Quintic, inside an LEBehaviour subclass.
 */
using UnityEngine;

public class LEAnimationManager : LEBehaviour {

    public enum EasingType {
        Step,
        Linear,
        Sine,
        Quadratic,
        Cubic,
        Quartic,
        Quintic
    }
}
