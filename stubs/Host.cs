// Stand-in for the host editor that loads the plug-in: its registration, catalogue, controls and exceptions.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Autofac
{
    public class RegisterAttribute : Attribute
    {
        public RegisterAttribute(Type service, object key)
        {
            Service = service;
            Key = key;
        }

        public Type Service { get; }

        public object Key { get; }
    }

    public static class DependencyInjection
    {
        public static IContainer Container { get; private set; }

        public static void Build(params Assembly[] assemblies)
        {
            var builder = new ContainerBuilder();
            foreach (var type in assemblies.SelectMany(assembly => assembly.GetTypes()))
            {
                var register = type.GetCustomAttribute<RegisterAttribute>();
                if (register == null)
                {
                    continue;
                }

                var registration = builder.RegisterType(type).SingleInstance();
                if (register.Key == null)
                {
                    registration.As(register.Service);
                }
                else
                {
                    registration.Keyed(register.Key, register.Service);
                }
            }

            Container = builder.Build();
        }
    }
}

namespace Common
{
    public interface IControlInfo
    {
        string Type { get; }

        string Thumbnail { get; }

        Texture2D ThumbnailTexture { get; }

        string Tooltip { get; }

        string ControlName { get; }
    }

    public class ControlCatalogAttribute : Attribute
    {
        public enum CatalogType
        {
            UIControl
        }

        public CatalogType Type { get; set; }
    }

    public static class ResourceLoader
    {
        public static Texture2D GetThumbnail(string name) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Thumbnails", name + ".png"))
                ? new Texture2D { name = name }
                : null;
    }
}

namespace Common._3dpControl
{
    public interface IControl
    {
        GameObject gameObject { get; }
    }

    public interface IControlFactory
    {
        IControl Create();

        IControl Mount(GameObject controlTemplate);
    }

    public class Control : MonoBehaviour, IControl
    {
        protected internal override void Awake() => OnAwake();

        protected virtual void OnAwake()
        {
        }
    }
}

namespace Tomato.Exceptions
{
    public class NotFoundComponentException : Exception
    {
        public NotFoundComponentException(string message) : base(message)
        {
        }
    }
}
