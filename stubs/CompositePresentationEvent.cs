// Stand-in for Prism's CompositePresentationEvent, which no registry here serves: subscribe and publish only.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    /// <summary>
    /// An event that hands each published payload to its subscribers, in the order they subscribed.
    /// </summary>
    public class CompositePresentationEvent<TPayload>
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        public void Subscribe(Action<TPayload> action)
        {
            subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (Action<TPayload> action in subscribers)
            {
                action(payload);
            }
        }
    }
}
