// Stand-in for the host editor's sibling controls that the volume control is built from: image, toggle and slider.
using Autofac;
using Common._3dpControl;
using NAssetsDatabase;
using UnityEngine;
using UnityEngine.UI;

namespace UnityImage
{
    public class UnityImage : Control
    {
        public AssetSprite ImageSource { get; set; }
    }
}

namespace UnityToggle
{
    public class UnityToggle : Control
    {
        public UnityImage.UnityImage BackgroundImageControl;

        public UnityImage.UnityImage CheckmarkImageControl;
    }

    [Register(typeof(IControlFactory), "UnityToggle")]
    public class UnityToggleFactory : IControlFactory
    {
        public IControl Create() => Mount(new GameObject("UnityToggle"));

        public IControl Mount(GameObject controlTemplate)
        {
            var toggle = controlTemplate.AddComponent<UnityToggle>();
            toggle.BackgroundImageControl = controlTemplate.AddComponent<UnityImage.UnityImage>();
            toggle.CheckmarkImageControl = controlTemplate.AddComponent<UnityImage.UnityImage>();
            return toggle;
        }
    }
}

namespace UnitySlider
{
    public class UnitySlider : Control
    {
        public UnityImage.UnityImage Background;

        public UnityImage.UnityImage Fill;

        public UnityImage.UnityImage Handle;

        public Selectable ControlSelectable;
    }

    [Register(typeof(IControlFactory), "UnitySlider")]
    public class UnitySliderFactory : IControlFactory
    {
        public IControl Create() => Mount(new GameObject("UnitySlider"));

        public IControl Mount(GameObject controlTemplate)
        {
            var slider = controlTemplate.AddComponent<UnitySlider>();
            slider.Background = controlTemplate.AddComponent<UnityImage.UnityImage>();
            slider.Fill = controlTemplate.AddComponent<UnityImage.UnityImage>();
            slider.Handle = controlTemplate.AddComponent<UnityImage.UnityImage>();
            slider.ControlSelectable = controlTemplate.AddComponent<Selectable>();
            return slider;
        }
    }
}
