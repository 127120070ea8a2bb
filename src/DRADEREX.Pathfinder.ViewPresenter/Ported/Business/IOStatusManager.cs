/*
 * Feeds the I/O status page from the controller. The constructor subscribes to the proxy's input
 * and output function lists and to its I/O status event, then asks once for both function lists.
 * When both lists have arrived they go to the view together; each status event sends the input and
 * output bit masks. All view updates go through BeginInvoke and only while the view is loaded.
 * Dispose unsubscribes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls;
using DRADEREX.Pathfinder.Utilities.Delegates;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.Business
{
    internal class IOStatusManager
    {
        #region Variables

        private ContainerControl view;
        private UpdateFunctionAssignmentsCallback updateFunctionAssignmentsDelegate;
        private Uint32Delegate updateActiveInputsDelegate;
        private Uint32Delegate updateActiveOutputsDelegate;

        private List<string> inputFunctions;
        private List<string> outputFunctions;
        private bool isViewLoaded;
        private bool isDisposed;

        #endregion

        #region LifeCycle methods

        public IOStatusManager(IOStatus view, UpdateFunctionAssignmentsCallback updateFunctionAssignmentsDelegate,
                               Uint32Delegate updateActiveInputsDelegate, Uint32Delegate updateActiveOutputsDelegate)
        {
            this.view = view;
            this.updateFunctionAssignmentsDelegate = updateFunctionAssignmentsDelegate;
            this.updateActiveInputsDelegate = updateActiveInputsDelegate;
            this.updateActiveOutputsDelegate = updateActiveOutputsDelegate;
            this.inputFunctions = null;
            this.outputFunctions = null;

            MachineManager.Instance.CommunicationProxy.InputFunctionsFound += new StringListDelegate(OnInputFunctionsFound);
            MachineManager.Instance.CommunicationProxy.OutputFunctionsFound += new StringListDelegate(OnOutputFunctionsFound);
            MachineManager.Instance.CommunicationProxy.IOStatusAvailable += new UInt32UInt32Delegate(OnIOStatusAvailable);

            MachineManager.Instance.CommunicationProxy.GetInputFunctions();
            MachineManager.Instance.CommunicationProxy.GetOutputFunctions();
        }

        ~IOStatusManager()
        {
            this.Dispose();
        }

        public void Dispose()
        {
            if (!isDisposed)
            {
                MachineManager.Instance.CommunicationProxy.InputFunctionsFound -= new StringListDelegate(OnInputFunctionsFound);
                MachineManager.Instance.CommunicationProxy.OutputFunctionsFound -= new StringListDelegate(OnOutputFunctionsFound);
                MachineManager.Instance.CommunicationProxy.IOStatusAvailable -= new UInt32UInt32Delegate(OnIOStatusAvailable);
            }
            isDisposed = true;
            GC.SuppressFinalize(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by the page once it has loaded; function lists that arrived earlier are sent then.
        /// </summary>
        public bool IsViewLoaded
        {
            get { return isViewLoaded; }
            set
            {
                isViewLoaded = value;
                SendFunctionAssignments();
            }
        }

        #endregion

        #region Private methods

        private void OnInputFunctionsFound(IList<string> functions)
        {
            inputFunctions = new List<string>(functions);
            SendFunctionAssignments();
        }

        private void OnOutputFunctionsFound(IList<string> functions)
        {
            outputFunctions = new List<string>(functions);
            SendFunctionAssignments();
        }

        private void SendFunctionAssignments()
        {
            if (isViewLoaded && inputFunctions != null && outputFunctions != null && updateFunctionAssignmentsDelegate != null)
            {
                view.BeginInvoke(updateFunctionAssignmentsDelegate, new object[] { inputFunctions, outputFunctions });
            }
        }

        private void OnIOStatusAvailable(uint inputBits, uint outputBits)
        {
            if (isViewLoaded && view != null)
            {
                if (updateActiveInputsDelegate != null)
                {
                    view.BeginInvoke(updateActiveInputsDelegate, new object[] { inputBits });
                }
                if (updateActiveOutputsDelegate != null)
                {
                    view.BeginInvoke(updateActiveOutputsDelegate, new object[] { outputBits });
                }
            }
        }

        #endregion
    }
}
