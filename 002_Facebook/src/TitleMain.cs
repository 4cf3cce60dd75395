using UnityEngine;
using GameEnums;

public class TitleMain : MonoBehaviour
{
}
