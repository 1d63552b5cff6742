/*
 * A MonoBehaviour with one private static scale factor and an empty Start.
 */
using UnityEngine;
using eltaLia;

public class Scale : MonoBehaviour {
    private static float scaleCount = 0.84375f;
	
	void Start () {
	}
}
