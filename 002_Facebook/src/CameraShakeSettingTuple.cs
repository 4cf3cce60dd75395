/*
 * One row of the camera shake settings table: the shake key and the values passed to
 * CameraShake.Shake.
 */
using UnityEngine;

public partial class CameraShake
{
    public partial class CameraShakeSettingTable
    {
        public class CameraShakeSettingTuple
        {
            public string shakeKey { get; set; }
            public int numberOfShakes { get; set; }
            public Vector3 shakeAmount { get; set; }
            public Vector3 rotationAmount { get; set; }
            public float distance { get; set; }
            public float speed { get; set; }
            public float decay { get; set; }
        }
    }
}
