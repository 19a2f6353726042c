using System;
using Autofac;
using Common;
using Common._3dpControl;
using NAssetsDatabase;
using Newtonsoft.Json;
using UICommon._3dpControl;
using VolumeControl;
using Xunit;

public class VolumeControlTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, and Build replaces the static container, so no
    /// test sees single-instance state, such as internal objects, left behind by another test.
    /// </summary>
    public VolumeControlTests()
    {
        DependencyInjection.Build(typeof(VolumeControlInfo).Assembly, typeof(DependencyInjection).Assembly);
    }

    private static VolumeControl.VolumeControl Create() =>
        (VolumeControl.VolumeControl)DependencyInjection.Container
            .ResolveKeyed<IControlFactory>("VolumeControl").Create();

    [Fact]
    public void CatalogueEntryLeadsToFactoryAndThumbnail()
    {
        var info = DependencyInjection.Container.ResolveKeyed<IControlInfo>("VolumeControlInfo");

        Assert.IsType<VolumeControlFactory>(DependencyInjection.Container.ResolveKeyed<IControlFactory>(info.Type));
        Assert.NotNull(info.ThumbnailTexture);
    }

    [Fact]
    public void CreateMountsPartsAndMarksLabelInternal()
    {
        var control = Create();
        // The setter is a single instance, so this is the same object that every other resolution
        // in this container receives.
        var setter = (DynamicControlSetter)DependencyInjection.Container.Resolve<IDynamicControlSetter>();

        Assert.NotNull(control.UnitySlider);
        // Find looks only at the icon's direct children, so Label must sit right under the icon.
        Assert.Contains(control.Icon.transform.Find("Label").gameObject, setter.InternalObjects);
        // Assert.Throws demands the exact exception type, so a factory that threw
        // ArgumentNullException for a null constructor argument would fail the second check.
        Assert.Throws<ArgumentNullException>(() => DependencyInjection.Container
            .ResolveKeyed<IControlFactory>("VolumeControl").Mount(null));
        Assert.Throws<ArgumentException>(() => new VolumeControlFactory(null));
    }

    [Fact]
    public void RangeAndValuePassToSourceAndIsInteractableIsNotStored()
    {
        var control = Create();
        var source = control.GetComponent<OwnBuilt.UI.VolumeControl>();
        control.MinValue = -10;
        control.MaxValue = 50;
        control.Value = 20;
#pragma warning disable CS0618
        // Writing the negation of the source's flag (true becomes false) makes the equality below
        // hold only if the control reads and writes the source's flag rather than a copy.
        control.IsInteractable = !source.IsInteractable;

        Assert.Equal((-10f, 50f, 20f), (source.MinValue, source.MaxValue, source.Value));
        Assert.Equal(source.IsInteractable, control.IsInteractable);
#pragma warning restore CS0618
        // Component.gameObject and GameObject.transform refer back to each other, so loops are
        // ignored instead of thrown on. The output then must not name IsInteractable.
        var settings = new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore };
        Assert.DoesNotContain("IsInteractable", JsonConvert.SerializeObject(control, settings));
    }

    [Fact]
    public void SkinShowsEachPartsAssetFromThePack()
    {
        var control = Create();
        var skin = (VolumeControlSkin)DependencyInjection.Container
            .ResolveKeyed<SkinSuiteBase>(typeof(VolumeControl.VolumeControl));
        // DefaultIdentifier becomes every sprite's PackIdentifier, including the disabled sprite
        // set through the selectable suite.
        skin.DefaultIdentifier = "test-pack";
        skin.Apply(control.gameObject);

        void Shows(string asset, AssetSprite sprite) => Assert.Equal(("test-pack", asset), (sprite.PackIdentifier, sprite.Asset));
        var define = skin.VolumeSkinDefine;
        Shows(define.BackgroundNormal, control.UnitySlider.Background.ImageSource);
        Shows(define.FillNormal, control.UnitySlider.Fill.ImageSource);
        Shows(define.HandleNormal, control.UnitySlider.Handle.ImageSource);
        // The toggle's background takes the mute asset and its checkmark takes the play asset.
        Shows(define.MuteNormal, control.Icon.BackgroundImageControl.ImageSource);
        Shows(define.PlayNormal, control.Icon.CheckmarkImageControl.ImageSource);
        Shows(define.HandleDisabled, control.UnitySlider.ControlSelectable.DisabledSprite);
        Assert.Throws<ArgumentNullException>(() => skin.Apply(null));
    }
}
