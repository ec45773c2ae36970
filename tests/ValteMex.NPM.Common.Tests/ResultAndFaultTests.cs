/*
 * Checks how NPMResult gathers errors and keeps one overall code, that NPMError messages come from
 * the same resource as NPMMessages, and how MessageUtilities builds faults, derives a password and
 * shuts down channels. The shutdown tests hand MessageUtilities a proxy that reports a chosen
 * state and records every other call, then compare the recorded call list.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using ValteMex.NPM.BusinessLayer;
using Xunit;

namespace ValteMex.NPM.Common.Tests
{
    public class ResultAndFaultTests
    {
        [Fact]
        public void AResultCollectsItsErrorsWithTheirMessages()
        {
            NPMResult result = NPMResult.Success();
            // The 42 is formatted into this error's message, giving "Invalid node ID: 42" in the
            // texts below.
            result.AddError(NPMResultCode.LogicError, NPMCommonErrorCode.InvalidNodeID, 42);
            result.AddError(NPMResultCode.UIError, NPMCommonErrorCode.EmptyNodeList);

            // The first error's code stays as Result because the later UIError is expected to rank
            // lower.
            Assert.Equal(NPMResultCode.LogicError, result.Result);
            Assert.True(result.HasError(NPMCommonErrorCode.InvalidNodeID));
            Assert.False(result.HasError(NPMCommonErrorCode.ServerError));
            // Each message is followed by its separator, the last one included, so both strings
            // end with it.
            Assert.Equal("Invalid node ID: 42\r\nThe node list is empty.\r\n", result.GetFullErrorText());
            Assert.Equal("Invalid node ID: 42<br />The node list is empty.<br />", result.GetFullErrorHtml());
        }

        [Fact]
        public void AResultKeepsItsGravestCode()
        {
            var result = new NPMResult();
            result.AddError(NPMResultCode.InternalError, NPMCommonErrorCode.ServerError, "disk full");
            result.AddError(NPMResultCode.SecurityError, NPMCommonErrorCode.InvalidTemplateID, 7);
            // SecurityError added after InternalError leaves Result unchanged, while ServerBusy
            // below replaces it, so the expected order of gravity is SecurityError, then
            // InternalError, then ServerBusy.
            Assert.Equal(NPMResultCode.InternalError, result.Result);

            result.AddError(NPMResultCode.ServerBusy, NPMCommonErrorCode.EmptyTemplateList);
            Assert.Equal(NPMResultCode.ServerBusy, result.Result);
            Assert.Equal(3, result.Errors.Count);

            // With no error list at all, both text builders are expected to return an empty string
            // rather than throw.
            result.Errors = null;
            Assert.Equal("", result.GetFullErrorText());
            Assert.Equal("", result.GetFullErrorHtml());
        }

        [Fact]
        public void NPMMessagesIsTheResourceOfNPMErrors()
        {
            // For every error code the key is "strErr" plus the enum name; a key missing from both
            // resources yields null on both sides and still passes.
            foreach (NPMCommonErrorCode code in Enum.GetValues(typeof(NPMCommonErrorCode)))
                Assert.Equal(NPMError.Messages.GetString("strErr" + code), NPMMessages.ResourceManager.GetString("strErr" + code));
            // The extra argument is formatted into the message field after the code's text.
            Assert.Equal("Server error: disk full", new NPMError(NPMCommonErrorCode.ServerError, NPMResultCode.InternalError, "disk full").message);
        }

        [Fact]
        public void AFaultCarriesTheCauseOfAServiceException()
        {
            var cause = new InvalidOperationException("node 5 is not managed");

            FaultException<NPMFaultContract> fault = MessageUtilities.NewFaultException<NPMFaultContract>(new NPMServiceException(cause));

            // The detail takes the message of the wrapped cause, not that of the
            // NPMServiceException around it.
            Assert.Equal("node 5 is not managed", fault.Detail.Message);
            Assert.Equal(NPMFaultType.Unknown, fault.Detail.FaultType);
            // The reason starts with the name of the method that called NewFaultException, so
            // renaming this test changes the expected text.
            Assert.Equal("AFaultCarriesTheCauseOfAServiceException failed, check fault information.", fault.Reason.ToString());
        }

        [Fact]
        public void AFaultCarriesAnyOtherExceptionItself()
        {
            // Without an inner cause the service exception's own message is used, and any other
            // exception type supplies its own message too.
            Assert.Equal("no cause", MessageUtilities.NewFaultException<NPMFaultContract>(new NPMServiceException("no cause")).Detail.Message);
            Assert.Equal("plain", MessageUtilities.NewFaultException<NPMFaultContract>(new TimeoutException("plain")).Detail.Message);
        }

        [Fact]
        public void ThePasswordIsTheHostsHash()
        {
            // Pins the exact string GetPassword returns for this host name, so any change in how
            // it is derived breaks this test.
            Assert.Equal("WKvgjFeaxv23x4CaB8B6p70QYSk=", MessageUtilities.GetPassword("orion-main"));
        }

        /// <summary>A communication object in a given state that records what is called on it.</summary>
        private class CommunicationObject : RealProxy
        {
            private readonly CommunicationState state;
            private readonly bool closeFails;
            /// <summary>
            /// Each intercepted method name except the State getter, followed by a semicolon, in
            /// call order.
            /// </summary>
            public string Calls = "";

            /// <summary>
            /// The proxied interface is ICommunicationObject, so the transparent proxy can be cast
            /// to it and every member call lands in Invoke.
            /// </summary>
            public CommunicationObject(CommunicationState state, bool closeFails = false) : base(typeof(ICommunicationObject))
            {
                this.state = state;
                this.closeFails = closeFails;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // State reads answer with the configured state and are not recorded, so expected
                // call lists hold only Close and Abort.
                if (call.MethodName == "get_State")
                    return new ReturnMessage(state, null, 0, null, call);
                Calls += call.MethodName + ";";
                if (call.MethodName == "Close" && closeFails)
                    return new ReturnMessage(new TimeoutException(), call);
                return new ReturnMessage(null, null, 0, null, call);
            }
        }

        /// <summary>
        /// An open channel is closed; if Close throws, it is then aborted and the exception does
        /// not reach the test; Closing and Faulted channels are only aborted.
        /// </summary>
        [Theory]
        [InlineData(CommunicationState.Opened, false, "Close;")]
        [InlineData(CommunicationState.Opened, true, "Close;Abort;")]
        [InlineData(CommunicationState.Closing, false, "Abort;")]
        [InlineData(CommunicationState.Faulted, false, "Abort;")]
        public void ShutdownClosesOrAborts(CommunicationState state, bool closeFails, string calls)
        {
            var channel = new CommunicationObject(state, closeFails);

            MessageUtilities.ShutdownCommunicationObject((ICommunicationObject)channel.GetTransparentProxy());

            Assert.Equal(calls, channel.Calls);
            // A null channel is expected to be ignored without an exception.
            MessageUtilities.ShutdownCommunicationObject(null);
        }
    }
}
