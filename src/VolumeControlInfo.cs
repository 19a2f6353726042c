/*
 * Describes the volume control for the UI control catalog, reusing the VolumeControl key from the
 * control and factory registrations as its type, thumbnail name and texture lookup, with a fixed
 * display name and tooltip.
 */
using System;
using Autofac;
using Common;
using UnityEngine;

namespace VolumeControl
{
    [ControlCatalog(
        Type = ControlCatalogAttribute.CatalogType.UIControl)]
    [Register(typeof(IControlInfo), "VolumeControlInfo")]
    public class VolumeControlInfo : IControlInfo
    {
        #region 接口实现

        public const string ControlType = "VolumeControl";

        /// <inheritdoc />
        public string Type => ControlType;

        /// <inheritdoc />
        public string Thumbnail => ControlType;

        /// <inheritdoc />
        public Texture2D ThumbnailTexture => ResourceLoader.GetThumbnail(Type);

        /// <inheritdoc />
        public string Tooltip => "音量";

        /// <inheritdoc />
        public string ControlName => "音量";

        #endregion
    }
}
