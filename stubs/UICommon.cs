// Stand-in for the host editor's UI framework: resources, internal parts, skin suites and the asset database.
using System.Collections.Generic;
using Autofac;
using NAssetsDatabase;
using UnityEngine;
using UnityEngine.UI;

namespace NAssetsDatabase
{
    public enum Category
    {
        Stage
    }

    public class AssetSprite
    {
        public string PackIdentifier { get; set; }

        public string Asset { get; set; }

        public Category Category { get; set; }
    }
}

namespace UICommon._3dpControl
{
    public interface IResources
    {
    }

    [Register(typeof(IResources), null)]
    public class Resources : IResources
    {
    }

    public interface IDynamicControlSetter
    {
        void SetInternal(GameObject gameObject, bool isInternal);
    }

    [Register(typeof(IDynamicControlSetter), null)]
    public class DynamicControlSetter : IDynamicControlSetter
    {
        public HashSet<GameObject> InternalObjects { get; } = new HashSet<GameObject>();

        public void SetInternal(GameObject gameObject, bool isInternal)
        {
            if (isInternal)
            {
                InternalObjects.Add(gameObject);
            }
            else
            {
                InternalObjects.Remove(gameObject);
            }
        }
    }

    public static class GameObjectExtensions
    {
        public static T AddComponentAndInitialize<T>(this GameObject gameObject) where T : Component, new() =>
            gameObject.AddComponent<T>();
    }

    public abstract class SkinSuiteBase
    {
        public virtual string DefaultIdentifier { get; set; }

        public void Apply(GameObject target) => OnApply(target);

        protected abstract void OnApply(GameObject target);

        protected void RegisterAsSkin(Component part, string propertyName, AssetSprite sprite) =>
            part.GetType().GetProperty(propertyName).SetValue(part, sprite);

        protected void RegisterAsSkin(GameObject target, SkinSuiteBase suite) => suite.Apply(target);
    }
}

namespace UICommon._3dpControl.ControlTransition
{
    public class SelectableSkinSuite : SkinSuiteBase
    {
        private readonly Selectable _selectable;

        public SelectableSkinSuite(Selectable selectable)
        {
            _selectable = selectable;
        }

        public string Disable { get; set; }

        protected override void OnApply(GameObject target) =>
            RegisterAsSkin(_selectable, nameof(Selectable.DisabledSprite),
                new AssetSprite { PackIdentifier = DefaultIdentifier, Asset = Disable, Category = Category.Stage });
    }
}
