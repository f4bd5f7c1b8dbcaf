using Autofac;
using SmartApp.State;

namespace SmartApp.Headless
{
    /// <summary>Registers the app's platform glue over the bindings 001 and 002, as the Android head did.</summary>
    public static class Glue
    {
        public static void Register(ContainerBuilder builder)
        {
            Stubs.JavaSdks.JavaSdks.Register();
            builder.RegisterType<LocalTelrivo>().As<Telrivo.ILocalTelrivo>().SingleInstance();
            builder.RegisterType<LocalDrateza>().As<ILocalDrateza>().SingleInstance();
        }
    }
}
