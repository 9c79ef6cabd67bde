/*
 * Holds back WCF client calls on a channel until that channel has left the Created and Opening
 * states. ApplyClientBehavior registers the instance as an interactive channel initializer, so
 * BeginDisplayInitializationUI runs before calls go out. The first call seen on a channel passes
 * straight on. Later calls spin until that channel is opened, closed or faulted.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Threading.Tasks;

namespace PG.Tests
{
    /// <summary>
    /// Mono's WCF client opens a fresh channel on its first request's thread and fails the requests
    /// that start meanwhile. Named on the endpoint in app.config, this holds them until it is open.
    /// </summary>
    public class ChannelOpenGate : BehaviorExtensionElement, IEndpointBehavior, IInteractiveChannelInitializer
    {
        /// <summary>
        /// Channels that have already had a first call pass through here. Calls can arrive on
        /// several threads at once, so every access is made under a lock on the set.
        /// </summary>
        private readonly HashSet<IClientChannel> objStarted = new HashSet<IClientChannel>();

        public override Type BehaviorType
        {
            get { return typeof(ChannelOpenGate); }
        }

        protected override object CreateBehavior()
        {
            // Each behavior built from config is a fresh instance, with its own empty set.
            return new ChannelOpenGate();
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.InteractiveChannelInitializers.Add(this);
        }

        public IAsyncResult BeginDisplayInitializationUI(IClientChannel channel, AsyncCallback callback, object state)
        {
            bool blFirst;
            lock (objStarted)
                blFirst = objStarted.Add(channel);
            // A later caller blocks its own thread instead of returning a pending result. Reaching
            // Faulted or Closed also ends the wait.
            if (!blFirst)
                SpinWait.SpinUntil(() => channel.State != CommunicationState.Created && channel.State != CommunicationState.Opening);
            // An already completed task serves as the IAsyncResult, so EndDisplayInitializationUI
            // has nothing to wait for.
            return Task.CompletedTask;
        }

        public void EndDisplayInitializationUI(IAsyncResult result)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
