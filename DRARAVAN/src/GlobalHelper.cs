/*
 * Builds one Autofac container and one Prism event aggregator for the application. ConfigHelper,
 * LogHelper (as ISimpleLogger), BroadcastManager and UdpSocketDeviceManager are registered as
 * singletons, and the aggregator is registered as an existing instance. FrmMain is registered
 * without a lifetime, so each resolve builds a new form. Run only stores the given
 * ApplicationContext.
 */
using System;
using System.Windows.Forms;
using Autofac;
using ContentCore.Abstracts;
using ContentCore.Communication;
using Prism.Events;

namespace DRARAVAN
{
    class GlobalHelper
    {
        private GlobalHelper()
        {
            eventAggregator = new EventAggregator();

            var builder = new ContainerBuilder();
            builder.RegisterType<Utils.ConfigHelper>()
                .SingleInstance();

            builder.RegisterType<Utils.LogHelper>()
                .As<ISimpleLogger>()
                .SingleInstance();

            builder.RegisterType<BroadcastManager>()
                .As<IBroadcastManager>()
                .SingleInstance();

            builder.RegisterType<UdpSocketDeviceManager>()
                .As<IUdpSocketDeviceManager>()
                .SingleInstance();
            // The container receives the same aggregator object held in the eventAggregator field,
            // so callers using the field and resolved services such as LogHelper share one event
            // hub.
            builder.RegisterInstance(eventAggregator)
                .As<IEventAggregator>()
                .SingleInstance();
            builder.RegisterType<FrmMain>();

            this.Container = builder.Build();
        }

        internal Prism.Events.IEventAggregator eventAggregator;
        internal IContainer Container { get; }

        private static readonly Lazy<GlobalHelper> _lazy = new Lazy<GlobalHelper>(() =>
        {
            return new GlobalHelper();
        });

        /// <summary>
        /// This initializer reads _lazy.Value during type initialization, so the container is built
        /// then, not on the first read of Instance.
        /// </summary>
        public static GlobalHelper Instance = _lazy.Value;
        private ApplicationContext appContext;

        public void Run(ApplicationContext appContext)
        {
            this.appContext = appContext;
        }

        public static bool isClose = true;
    }
}
