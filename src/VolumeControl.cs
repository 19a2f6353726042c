/*
 * Exposes a volume control as a registered IControl by forwarding its range and value to an
 * OwnBuilt.UI.VolumeControl component on the same GameObject. It also holds the slider and toggle
 * icon that the factory assigns after adding it.
 */
using System;
using Autofac;
using Common._3dpControl;
using Newtonsoft.Json;
using Tomato.Exceptions;
using UnityEngine;
using UICommon._3dpControl;

namespace VolumeControl
{
    [Register(typeof(IControl), "VolumeControl")]
    public class VolumeControl : Common._3dpControl.Control
    {
        #region 组成结构

        public UnitySlider.UnitySlider UnitySlider;

        public UnityToggle.UnityToggle Icon;

        #endregion

        #region 实例参数

        /// <summary> 源 </summary>
        private OwnBuilt.UI.VolumeControl _volumeControl;

        /// <inheritdoc />
        public float MaxValue
        {
            // This accessor and the others below read and write the source component directly, so
            // nothing is cached here and each of them needs OnAwake to have run first.
            get => _volumeControl.MaxValue;
            set => _volumeControl.MaxValue = value;
        }

        /// <inheritdoc />
        public float MinValue
        {
            get => _volumeControl.MinValue;
            set => _volumeControl.MinValue = value;
        }

        /// <inheritdoc />
        public float Value
        {
            get => _volumeControl.Value;
            set => _volumeControl.Value = value;
        }

        [Obsolete("该功能已经废弃")]
        [HideInInspector]
        [JsonIgnore]
        public bool IsInteractable
        {
            get => _volumeControl.IsInteractable;
            // Writes are discarded; only reads reach the source component.
            set { }
        }

        #endregion

        protected override void OnAwake()
        {
            base.OnAwake();
            _volumeControl = GetComponent<OwnBuilt.UI.VolumeControl>();
        }
    }
}
