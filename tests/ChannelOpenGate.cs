using System;
using System.Runtime.CompilerServices;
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
    /// Mono's WCF client opens a fresh client's channel on the pool thread of its first request;
    /// another request that starts meanwhile fails ("not at created state but at Opening state"),
    /// and the screen waiting for it never gets its reply. This behaviour, named on the client
    /// endpoint in app.config, lets the first request of each channel open it and holds the others
    /// until it is open.
    /// </summary>
    public class ChannelOpenGate : BehaviorExtensionElement, IEndpointBehavior, IInteractiveChannelInitializer
    {
        private readonly ConditionalWeakTable<IClientChannel, object> objStarted = new ConditionalWeakTable<IClientChannel, object>();

        public override Type BehaviorType
        {
            get { return typeof(ChannelOpenGate); }
        }

        protected override object CreateBehavior()
        {
            return new ChannelOpenGate();
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.InteractiveChannelInitializers.Add(this);
        }

        /// <summary>
        /// Runs before each request on its pool thread, before the channel is opened if it isn't.
        /// </summary>
        public IAsyncResult BeginDisplayInitializationUI(IClientChannel channel, AsyncCallback callback, object state)
        {
            bool blFirst = false;
            lock (objStarted)
            {
                object objMark;
                if (!objStarted.TryGetValue(channel, out objMark))
                {
                    objStarted.Add(channel, channel);
                    blFirst = true;
                }
            }
            if (!blFirst)
                SpinWait.SpinUntil(() => channel.State != CommunicationState.Created && channel.State != CommunicationState.Opening);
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
