/*
 * Plays named camera shakes. BindComponent adds a CameraShake component, and Initialize loads
 * CameraShake.xml into a dictionary keyed by shakeKey. CameraShake looks a key up and starts the
 * shake, and a flag set until the shake's completion callback fires drops any request made while
 * one is running. DeInitialize empties the table so that Initialize can fill it again.
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraManager : SingletonMonoBehaviour<CameraManager>
{
    private CameraShake cameraShake;

    private bool isCameraShaking;
    /// <summary>
    /// Shake settings keyed by shakeKey, filled by Initialize. Because Dictionary.Add throws on a
    /// duplicate key, every key in the XML must be unique.
    /// </summary>
    private Dictionary<string, CameraShake.CameraShakeSettingTable.CameraShakeSettingTuple> cameraShakeSettingTable = new Dictionary<string, CameraShake.CameraShakeSettingTable.CameraShakeSettingTuple>();

    public void BindComponent()
    {
        cameraShake = this.gameObject.AddComponent<CameraShake>();
    }

    public void ReleaseComponent()
    {
        Destroy(cameraShake);
    }

    public void Initialize()
    {
        var asset = ResourceLoader.Load<TextAsset>(
            "Tables",
            "Tables",
            "CameraShake.xml",
            ResourceLoader.eResourceLocation.External
        );

        var table = XmlLoader.ReadClass<CameraShake.CameraShakeSettingTable>(asset.bytes);

        for (int i = 0; i < table.cameraShakeSettingTuple.Count; i++)
        {
            this.cameraShakeSettingTable.Add(
                table.cameraShakeSettingTuple[i].shakeKey,
                table.cameraShakeSettingTuple[i]
            );
        }
        
        // Clears the busy flag so the first shake request is accepted.
        this.isCameraShaking = false;
    }

    public void DeInitialize()
    {
        this.cameraShakeSettingTable.Clear();
    }

    /// <summary>
    /// Requests made during a running shake are ignored, not queued. An unknown shakeKey throws
    /// KeyNotFoundException. Every value except the fixed 1f and true comes from the table entry.
    /// </summary>
    public void CameraShake(string shakeKey)
    {
        if (this.isCameraShaking == false)
        {
            this.isCameraShaking = true;
            this.cameraShake.Shake(
                cameraShake.ShakeType,
                this.cameraShakeSettingTable[shakeKey].numberOfShakes,
                this.cameraShakeSettingTable[shakeKey].shakeAmount,
                this.cameraShakeSettingTable[shakeKey].rotationAmount,
                this.cameraShakeSettingTable[shakeKey].distance,
                this.cameraShakeSettingTable[shakeKey].speed,
                this.cameraShakeSettingTable[shakeKey].decay,
                1f,
                true,
                () => this.isCameraShaking = false
            );
        }
    }
}
