/*
 * Stand-in for the Prism.Core event aggregator, which the package registry here does not serve.
 * Only the members that the project calls: IEventAggregator.GetEvent<T>(), PubSubEvent<T> and
 * PubSubEvent with Publish and Subscribe (optionally on the UI thread). Real publish/subscribe:
 * each event type is one shared instance, and Publish calls every subscriber in order.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Prism.Events
{
    public enum ThreadOption
    {
        PublisherThread,
        UIThread
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                if (!events.TryGetValue(typeof(TEventType), out EventBase existing))
                {
                    existing = new TEventType();
                    events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }

    public abstract class EventBase
    {
        private readonly List<Tuple<Delegate, ThreadOption, SynchronizationContext>> subscriptions = new List<Tuple<Delegate, ThreadOption, SynchronizationContext>>();

        /// <summary>
        /// A UIThread subscriber is called through the synchronization context of the thread that subscribed.
        /// </summary>
        protected void InternalSubscribe(Delegate action, ThreadOption option)
        {
            lock (subscriptions) subscriptions.Add(Tuple.Create(action, option, SynchronizationContext.Current));
        }

        protected void InternalPublish(params object[] arguments)
        {
            Tuple<Delegate, ThreadOption, SynchronizationContext>[] current;
            lock (subscriptions) current = subscriptions.ToArray();
            foreach (var subscription in current)
            {
                Delegate action = subscription.Item1;
                switch (subscription.Item2)
                {
                    case ThreadOption.UIThread when subscription.Item3 != null:
                        subscription.Item3.Post(_ => action.DynamicInvoke(arguments), null);
                        break;
                    default:
                        action.DynamicInvoke(arguments);
                        break;
                }
            }
        }
    }

    public class PubSubEvent<TPayload> : EventBase
    {
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            InternalSubscribe(action, threadOption);
        }

        public void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }
    }

    public class PubSubEvent : EventBase
    {
        public void Subscribe(Action action, ThreadOption threadOption = ThreadOption.PublisherThread)
        {
            InternalSubscribe(action, threadOption);
        }

        public void Publish()
        {
            InternalPublish();
        }
    }
}
