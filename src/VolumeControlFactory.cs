/*
 * Builds volume controls: Create makes a template GameObject with OwnBuilt.UI.VolumeCreator and
 * passes it to Mount. Mount wraps the template's Icon child with the UnityToggle factory and its
 * Progressbar child with the UnitySlider factory, both resolved by key from the DI container. It
 * then adds the VolumeControl component and stores the two wrapped children on it, where the skin
 * later reads them.
 */
using System;
using Autofac;
using Common._3dpControl;
using OwnBuilt.UI;
using Tomato.Exceptions;
using UICommon._3dpControl;
using UnityEngine;

namespace VolumeControl
{
    /// <summary> 音量控件工厂 </summary>
    [Register(typeof(IControlFactory), "VolumeControl")]
    public class VolumeControlFactory : IControlFactory
    {
        #region 实例参数

        /// <summary> 资源 </summary>
        private readonly IResources _resources;

        #endregion

        #region 构造函数

        /// <summary> 构造函数 </summary>
        /// <param name="resources">资源接口</param>
        /// <exception cref="ArgumentException">resources: 为null</exception>
        public VolumeControlFactory(IResources resources)
        {
            if (resources == null)
            {
                throw new ArgumentException(nameof(resources));
            }

            _resources = resources;
        }

        #endregion

        #region 接口成员

        /// <inheritdoc />
        public IControl Create()
        {
            //值
            var creator = new OwnBuilt.UI.VolumeCreator();
            var controlTemplate = creator.Create();

            return Mount(controlTemplate);
        }

        /// <inheritdoc />
        public IControl Mount(GameObject controlTemplate)
        {
            if (controlTemplate == null)
            {
                throw new ArgumentNullException(nameof(controlTemplate));
            }

            //开关
            var toggle = controlTemplate.transform.Find("Icon");
            // Transform.Find with a plain name searches only direct children, so the template
            // needs an immediate child named Icon, and the mounted toggle in turn needs a child
            // named Label.
            var toggleFactory = DependencyInjection.Container
                .ResolveKeyed<IControlFactory>("UnityToggle");
            if (toggleFactory == null)
            {
                throw new NotFoundComponentException(nameof(toggleFactory));
            }

            var resultToggle = toggleFactory.Mount(toggle.gameObject);

            //文本
            var text = resultToggle.gameObject.transform.Find("Label");
            var dynamicControlSetter = DependencyInjection.Container.Resolve<IDynamicControlSetter>();
            dynamicControlSetter.SetInternal(text.gameObject, true);

            //滚动条
            var slider = controlTemplate.transform.Find("Progressbar");
            var sliderFactory = DependencyInjection.Container
                .ResolveKeyed<IControlFactory>("UnitySlider");
            if (sliderFactory == null)
            {
                throw new NotFoundComponentException(nameof(sliderFactory));
            }

            var resultSlider = sliderFactory.Mount(slider.gameObject);

            // The component is added only after both children are mounted, and Icon and
            // UnitySlider are filled in right after. VolumeControlSkin.OnApply dereferences both,
            // so a skin must not be applied before Mount returns.
            var volumeControl = controlTemplate.AddComponentAndInitialize<VolumeControl>();
            // The casts require the keyed factories to return UnityToggle and UnitySlider
            // instances; any other IControl type throws InvalidCastException here.
            volumeControl.Icon = (UnityToggle.UnityToggle)resultToggle;
            
            volumeControl.UnitySlider = (UnitySlider.UnitySlider)resultSlider;
            return volumeControl;
        }

        #endregion
    }
}
