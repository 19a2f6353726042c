/*
 * Applies the default skin to a built volume control. OnApply finds the VolumeControl on the
 * target and registers sprites from VolumeSkinDefine against the ImageSource of the slider's
 * background, fill and handle and of the icon toggle's background and checkmark images. It then
 * registers a selectable skin suite on the slider for its disabled look. Each of these assets uses
 * DefaultIdentifier as its pack, and each sprite uses Category.Stage.
 */
using System;
using Autofac;
using UICommon._3dpControl;
using NAssetsDatabase;
using OwnBuilt.UI;
using UICommon._3dpControl.ControlTransition;
using UnityEngine;
using AssetSprite = NAssetsDatabase.AssetSprite;

namespace VolumeControl
{
    [Register(typeof(SkinSuiteBase), typeof(VolumeControl))]
    public class VolumeControlSkin : SkinSuiteBase
    {
        #region 重载函数

        protected override void OnApply(GameObject target)
        {
            if (target == null)
            {
                throw new ArgumentNullException(nameof(target));
            }

            // GetComponent returns null when the target has no VolumeControl, and Icon and
            // UnitySlider are set only by the factory's Mount, so the target must come from that
            // factory.
            var volumeControl = target.GetComponent<VolumeControl>();

            //背景
            RegisterAsSkin(volumeControl.UnitySlider.Background,
                nameof(UnityImage.UnityImage.ImageSource),
                new AssetSprite
                {
                    PackIdentifier = DefaultIdentifier,
                    Asset = VolumeSkinDefine.BackgroundNormal,
                    Category = Category.Stage
                });

            //Fill
            RegisterAsSkin(volumeControl.UnitySlider.Fill,
                nameof(UnityImage.UnityImage.ImageSource),
                new AssetSprite
                {
                    PackIdentifier = DefaultIdentifier,
                    Asset = VolumeSkinDefine.FillNormal,
                    Category = Category.Stage
                });

            //Handle
            RegisterAsSkin(volumeControl.UnitySlider.Handle,
                nameof(UnityImage.UnityImage.ImageSource),
                new AssetSprite
                {
                    PackIdentifier = DefaultIdentifier,
                    Asset = VolumeSkinDefine.HandleNormal,
                    Category = Category.Stage
                });

            //声音图片
            RegisterAsSkin(volumeControl.Icon.BackgroundImageControl,
                nameof(UnityImage.UnityImage.ImageSource),
                new AssetSprite
                {
                    PackIdentifier = DefaultIdentifier,
                    Asset = VolumeSkinDefine.MuteNormal,
                    Category = Category.Stage
                });

            // The icon's background takes the mute sprite and its checkmark image takes the play
            // sprite.
            RegisterAsSkin(volumeControl.Icon.CheckmarkImageControl,
                nameof(UnityImage.UnityImage.ImageSource),
                new AssetSprite
                {
                    PackIdentifier = DefaultIdentifier,
                    Asset = VolumeSkinDefine.PlayNormal,
                    Category = Category.Stage
                });

            // Unlike the image registrations, this targets the slider GameObject with a suite
            // built from its ControlSelectable, supplying only the disabled-state sprite.
            RegisterAsSkin(
                volumeControl.UnitySlider.gameObject,
                new SelectableSkinSuite(volumeControl.UnitySlider.ControlSelectable)
                {
                    DefaultIdentifier = DefaultIdentifier,
                    Disable = VolumeSkinDefine.HandleDisabled
                });
        }

        #endregion

        #region 实例参数

        /// <summary>
        /// Fixed pack identifier; overriding it changes the pack for every sprite registered above
        /// and for the selectable suite.
        /// </summary>
        public override string DefaultIdentifier { get; set; } =
            "86590c07-db28-4c43-9cf7-bb50f378b2b5";

        #endregion

        #region 定义

        public VolumeSkinDefine VolumeSkinDefine = new VolumeSkinDefine();

        #endregion
    }
}
