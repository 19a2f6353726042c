// Stand-in for the OwnBuilt.UI library: the volume component, the template that carries it and the skin's asset names.
using UnityEngine;

namespace OwnBuilt.UI
{
    public class VolumeControl : MonoBehaviour
    {
        public float MinValue { get; set; }

        public float MaxValue { get; set; }

        public float Value { get; set; }

        public bool IsInteractable { get; set; } = true;
    }

    public class VolumeCreator
    {
        public GameObject Create()
        {
            var root = new GameObject("Volume");
            root.AddComponent<VolumeControl>();
            var icon = AddChild(root, "Icon");
            AddChild(icon, "Label");
            AddChild(root, "Progressbar");
            return root;
        }

        private static GameObject AddChild(GameObject parent, string name)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child;
        }
    }

    public class VolumeSkinDefine
    {
        public string BackgroundNormal = "volume_background_normal";

        public string FillNormal = "volume_fill_normal";

        public string HandleNormal = "volume_handle_normal";

        public string HandleDisabled = "volume_handle_disabled";

        public string MuteNormal = "volume_mute_normal";

        public string PlayNormal = "volume_play_normal";
    }
}
