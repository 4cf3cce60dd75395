/*
 * Holds an emission colour and a duration, and Init leaves the given unit unchanged.
 */
using UnityEngine;

public class ChangeEmissionColor : MonoBehaviour
{
    public Color emissionColor;
    public float duration;

    public void Init(UnitObject unit)
	{

	}
}
