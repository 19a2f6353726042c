// Does the host editor's part: builds the container, lists the UI control catalogue, then creates,
// sets and skins each control. Usage: dotnet run --project example -- <min> <max> <value>
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Autofac;
using Common;
using Common._3dpControl;
using NAssetsDatabase;
using UICommon._3dpControl;

// The plug-in assembly is found through one of its types. Build scans every type in both
// assemblies for a Register attribute and replaces the static container, so Container must be read
// only after this call.
var plugin = typeof(VolumeControl.VolumeControlInfo).Assembly;
DependencyInjection.Build(plugin, typeof(DependencyInjection).Assembly);
var container = DependencyInjection.Container;

// Only types catalogued as UI controls are listed. Each one must also carry a Register attribute,
// because its key is read below without a null check.
foreach (var type in plugin.GetTypes().Where(type =>
    type.GetCustomAttribute<ControlCatalogAttribute>()?.Type == ControlCatalogAttribute.CatalogType.UIControl))
{
    // The catalogue type's own registration key resolves its info object, and info.Type then
    // serves as the key of the matching factory.
    var info = container.ResolveKeyed<IControlInfo>(type.GetCustomAttribute<RegisterAttribute>().Key);
    var thumbnail = info.ThumbnailTexture != null ? "found" : "missing";
    Console.WriteLine($"{info.ControlName} ({info.Tooltip}), type {info.Type}, thumbnail {thumbnail}");

    // The cast assumes every catalogued control is the volume control. The three arguments are
    // parsed with the invariant culture, so "0 100 25" works in any locale, while a missing or
    // non-numeric argument throws.
    var control = (VolumeControl.VolumeControl)container.ResolveKeyed<IControlFactory>(info.Type).Create();
    control.MinValue = float.Parse(args[0], CultureInfo.InvariantCulture);
    control.MaxValue = float.Parse(args[1], CultureInfo.InvariantCulture);
    control.Value = float.Parse(args[2], CultureInfo.InvariantCulture);
    Console.WriteLine($"range {control.MinValue} to {control.MaxValue}, value {control.Value}");

    // The skin suite is keyed by the control's runtime type and writes sprites into the parts that
    // Create mounted, so it has to run after Create.
    container.ResolveKeyed<SkinSuiteBase>(control.GetType()).Apply(control.gameObject);
    void Show(string part, AssetSprite sprite) => Console.WriteLine($"{part}: {sprite.Asset} from {sprite.PackIdentifier}");
    Show("slider background", control.UnitySlider.Background.ImageSource);
    Show("slider fill", control.UnitySlider.Fill.ImageSource);
    Show("slider handle", control.UnitySlider.Handle.ImageSource);
    Show("toggle background", control.Icon.BackgroundImageControl.ImageSource);
    Show("toggle checkmark", control.Icon.CheckmarkImageControl.ImageSource);
    Show("slider disabled", control.UnitySlider.ControlSelectable.DisabledSprite);
}
