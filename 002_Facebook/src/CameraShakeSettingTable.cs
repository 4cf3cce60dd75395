/*
 * The camera shake settings table (Tables/CameraShake.xml), read with XmlLoader: one tuple per
 * shake key. The game keeps it inside the CameraShake plug-in class.
 */
using System.Collections.Generic;

public partial class CameraShake
{
    public partial class CameraShakeSettingTable
    {
        public List<CameraShakeSettingTuple> cameraShakeSettingTuple = new List<CameraShakeSettingTuple>();
    }
}
