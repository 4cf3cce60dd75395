/*
 * A component with no members, so it adds no behavior of its own.
 */
using UnityEngine;

public class ScaleParticles : MonoBehaviour {

}
