/*
 * Drives the life cycle of a call this client places to a contact: InitializeCallSession creates
 * the engine call and stores it on the shared session context, Open sends the invite, Close hangs
 * up and ClearCallSession removes the call. Open, Close and ClearCallSession all use
 * context.CallSession, so InitializeCallSession has to succeed first.
 */
using MediaEngineLib;
using Shared.Common;
using Shared.Logger;
using Shared.Model.Common;

namespace Shared.Model.Session2
{
    public class OutboundSessionLifeCycleImpl:SessionLifeCycleImpl
    {
        private static readonly Logger.Logger logger = new Logger.Logger(typeof(OutboundSessionLifeCycleImpl));

        private ISimpleContact contact;

        public OutboundSessionLifeCycleImpl(Session context, ISimpleContact contact):base(context)
        {
            this.contact = contact;
        }

        public override void InitializeCallSession()
        {
            Engine engine = ServiceFactory.getEngineService();
            try
            {
                context.CallSession = engine.meCalls.CreateNewCall(this.contact.Url, this.contact.DisplayName);
            }
            catch 
            {
                // On failure the engine's validation errors are scanned; an InvalidSyntax entry
                // becomes InvalidSIP, and anything else becomes CallStartError.
                ErrorsContainer error = new ErrorsContainer(engine.meCalls as IValidationErrors);
                foreach (ErrorEntity err in error.Errors)
                {
                    if (err.ErrorCode == ValidationErrorCode.InvalidSyntax)
                    {
                        throw new ControllerException(ControllerErrorCode.InvalidSIP);
                    }
                }

                throw new ControllerException(ControllerErrorCode.CallStartError);
            }

            // Reached only when creation succeeded, so the base setup always sees a call.
            base.InitializeCallSession();
        }

        public override void ClearCallSession()
        {
            context.CallSession.Remove();
            base.ClearCallSession();
        }

        public override void Close()
        {
            try
            {
                // If closing the previous call throws, Hangup is skipped; either way the exception
                // is logged and Close never throws.
                ClosePreviousCallSession();
                context.CallSession.Hangup();
            }
            catch (System.Exception e)
            {
                logger.debug("Exception at Hangup method");
                logger.error(e);
            }
        }

        public override void Detach()
        {
            //here we suppose that outbound session can never be attached
        }

        public override void Open()
        {
            try
            {
            context.CallSession.Invite(); 
            }
            catch (System.Exception ex)
            {
                logger.error(ex);
                throw new ControllerException(ControllerErrorCode.CallStartError);
            }
        }
    }
}
