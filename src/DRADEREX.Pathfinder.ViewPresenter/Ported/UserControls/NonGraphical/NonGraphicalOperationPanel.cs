/*
 * Shows the current profile's operations as a vertical check list in a top-down flow layout panel.
 * Each operation gets one NonGraphicalOperation row, and a NonGraphicalOperationSelection "add"
 * row follows them. The child order of the rows is kept equal to the order of the profile's
 * Operations list, so one index serves both when rows are inserted or deleted. Step numbers, tab
 * order and the panel height are recomputed after every such change. Selection, status-text and
 * first-parameter notices from the rows are relayed through this panel's own events. SetOperations
 * must run first, because the adding, focusing and deleting code indexes into the rows it builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using DRADEREX.Pathfinder.Business.Managers;
using DRADEREX.Pathfinder.Data.DataObjects;
using DRADEREX.Pathfinder.Data.Enums;
using DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Data.Managers;
using DRADEREX.Pathfinder.Utilities.Delegates;
using PD = DRADEREX.Pathfinder.Data;
using PD_IF = DRADEREX.Pathfinder.Data.Interfaces;
using DRADEREX.Pathfinder.Utilities;
using DRADEREX.Pathfinder.CoreUserControls;
using DRADEREX.Pathfinder.ViewPresenter.Delegates;
using DRADEREX.Pathfinder.ViewPresenter.Resources;

namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.NonGraphical
{
	/// <summary>
	/// The panel height tracks its rows, so an enclosing scrollable parent can scroll the list.
	/// </summary>
	internal class NonGraphicalOperationPanel : DRADEREXUserControlBase
	{

		#region Public Events

		/// <summary>
		/// Raised with true when an operation row gets selected, and with false when the add row
		/// does.
		/// </summary>
		public event BoolDelegate ControlSelected;

		/// <summary>
		/// Relays a row's FirstParameterSelected notice.
		/// </summary>
		public event EmptyDelegate BeginningOfControlSelected;

		/// <summary>
		/// Carries status text from the rows, from the add row and from the radius sub-step
		/// message.
		/// </summary>
		public event StringDelegate ControlStatusTextChanged;

		#endregion

		#region Private Member Variables

		private System.ComponentModel.IContainer components;
		private FlowLayoutPanel flowLayoutPanel;
		private System.Windows.Forms.Timer focusingTimer;

		/// <summary>
		/// The trailing add row; SetOperations replaces it on each rebuild.
		/// </summary>
		private NonGraphicalOperationSelection newOperationSelection;
		/// <summary>
		/// The row last reported as selected, or null when the add row or nothing is selected.
		/// </summary>
		private NonGraphicalOperation selectedOperation;

		private bool isDisposed;
		/// <summary>
		/// Applied to the add row only when SetOperations next builds it.
		/// </summary>
		private bool isShearEnabled;
		private bool isInAutomaticMode;
		/// <summary>
		/// A requested index saved while the panel has no rows yet, and later used by
		/// focusingTimer_Tick; -1 means nothing is pending.
		/// </summary>
		private int tempCurrentOperationIndex = -1;

		#endregion

		#region Constructors/Destructors

		public NonGraphicalOperationPanel() 
		{
            InitializeComponent();

            InitializeInstanceVariables();

            InitializeUI();

			// Event registration waits for Load, so the handlers are hooked only once the control
			// is loaded.
			this.Load += new EventHandler(NonGraphicalOperationPanel_Load);

		}

        private void InitializeInstanceVariables()
        {
            selectedOperation = null;
            isShearEnabled = false;
            isInAutomaticMode = false;
        }

        private void InitializeUI()
        {
        }		


		/// <summary>
		/// Register UI Events.
		/// </summary>
		protected override void RegisterUIEvents()
		{
			base.RegisterUIEvents();
		}

		private void InitializeOnLoad()
		{
		}

		private void TranslateUIText()
		{
		
		}

		/// <summary>
		/// A finalizer thread is not the UI thread, so Dispose posts the cleanup back to the UI
		/// thread.
		/// </summary>
		~NonGraphicalOperationPanel()
		{
			this.Dispose(false);

		}

        protected override void CleanupControls()
        {
            base.CleanupControls();
            // Hiding the panel first avoids repainting while the rows are torn down.
            this.Visible = false;

            this.ReleaseOperationControls();
        }

        /// <summary>
        /// Unhooks and disposes the add row and every operation row of the flow layout panel.
        /// </summary>
        private void ReleaseOperationControls()
        {
            // The add row's handlers are unhooked before it is disposed below.
            this.UnregisterUIEvents();

            if (null != newOperationSelection)
            {
                newOperationSelection.Dispose();
            }
            // A copy of the collection is iterated because disposing a child control removes it
            // from its parent's Controls, which would change a live enumeration; the add row is
            // skipped here since it was disposed above.
            foreach (Control control in new System.Collections.ArrayList(flowLayoutPanel.Controls))
            {
                NonGraphicalOperation nonGraphicalOperation = control as NonGraphicalOperation;
                if (null != nonGraphicalOperation)
                {
                    nonGraphicalOperation.ControlSelected -= new EventHandler(this.OnFlowLayoutControlSelected);
                    nonGraphicalOperation.FirstParameterSelected -= new EmptyDelegate(this.OnFirstParameterSelected);
                    nonGraphicalOperation.StatusTextChanged -= new StringDelegate(this.OnFlowLayoutControlStatusTextChanged);
                    nonGraphicalOperation.Advance -= new EmptyDelegate(this.OnAdvanceOperation);
                    nonGraphicalOperation.Retreat -= new EmptyDelegate(this.OnRetreatOperation);
                    nonGraphicalOperation.Dispose();
                }
            }
        }		

		protected override void UnregisterUIEvents()
		{
			if( null !=  newOperationSelection )
			{
				newOperationSelection.AddOperation -= new OperationDelegate( AddNewOperation );
                newOperationSelection.ControlSelected -= new EventHandler(this.OnFlowLayoutControlSelected);
                newOperationSelection.StatusTextChanged -= new StringDelegate(this.OnFlowLayoutControlStatusTextChanged);
			}
		}

        #endregion

        #region Public Properties

        /// <summary>
        /// Set-only, and the value takes effect on the add row only at the next SetOperations call.
        /// </summary>
        public bool IsShearEnabled
        {
            set
            {
                isShearEnabled = value;
            }
        }

        public bool IsInAutomaticMode
        {
            get
            {
                return isInAutomaticMode;
            }
            set
            {
                // Work is done only on a real change, so setting the same mode twice does not
                // refocus the add row.
                if (value != isInAutomaticMode)
                {
                    isInAutomaticMode = value;
                    // Toggle IsInAutomaticMode for each NonGraphicalOperation and NonGraphicalOperationSelection.
                    foreach (Control control in flowLayoutPanel.Controls)
                    {
                        NonGraphicalOperation nonGraphicalOperation = control as NonGraphicalOperation;
                        if (null != nonGraphicalOperation)
                        {
                            // Entering automatic mode while a radius-bend row has focus publishes
                            // its sub-step progress, for example sub-step 2 of 5, as status text.
                            if ((isInAutomaticMode) && (nonGraphicalOperation.ContainsFocus) && (PD.Enums.OperationType.RadiusBend == nonGraphicalOperation.Operation.OperationType))
                            {
                                OnFlowLayoutControlStatusTextChanged(string.Format(FormResource.RadiusSubStepOf, nonGraphicalOperation.Operation.CurrentSubStep, nonGraphicalOperation.Operation.NumberOfSubSteps));
                            }
                            nonGraphicalOperation.IsInAutomaticMode = isInAutomaticMode;
                        }
                        else
                        {
                            NonGraphicalOperationSelection nonGraphicalOperationSelection = control as NonGraphicalOperationSelection;
                            if (null != nonGraphicalOperationSelection)
                            {
                                if (isInAutomaticMode)
                                {
                                    // The add row is hidden in automatic mode so no operations can
                                    // be added, and it is shown and focused again when manual mode
                                    // resumes.
                                    nonGraphicalOperationSelection.Visible = false;
                                } 
                                else // not automatic
                                {
                                    nonGraphicalOperationSelection.Visible = true;
                                    nonGraphicalOperationSelection.Focus();
                                }
                            }
                        }
                    }
                }
            }
        }

        public int CurrentOperationIndex
        {
            get
            {
                // Step numbers are 1-based, so step 3 maps to index 2; with no selected row this
                // returns 0.
                return ((null != selectedOperation) ? selectedOperation.StepNumber - 1 : 0);

            }
            set
            {
                this.SetCurrentOperationIndex(value);
            }
        }

        #endregion

        #region Public Methods

        private void SetCurrentOperationIndex(int currentOperationIndex)
        {
            // Calls from other threads are marshalled synchronously onto the UI thread.
            if (this.InvokeRequired == true)
            {
                Int32Delegate hDelegate = new Int32Delegate(SetCurrentOperationIndex);
                this.Invoke(hDelegate, new object[] { currentOperationIndex });
                return;
            }

            // -1 means refocus: the selected row if there is one, or the first control otherwise.
            if (-1 == currentOperationIndex)
            {
                if (null == selectedOperation)
                {
                    flowLayoutPanel.Controls[0].Focus();
                }
                else
                {
                    selectedOperation.Focus();
                }
            }
            else if (currentOperationIndex <= (flowLayoutPanel.Controls.Count - 1))
            {
                // An in-range index that points at the add row gives null here, which clears the
                // selection.
                selectedOperation = flowLayoutPanel.Controls[currentOperationIndex] as NonGraphicalOperation;
                if (null != selectedOperation)
                {
                    selectedOperation.Focus();
                    selectedOperation.IsInAutomaticMode = isInAutomaticMode;
                }
            }
            else if (0 == flowLayoutPanel.Controls.Count)
            {
                tempCurrentOperationIndex = currentOperationIndex;
            }
        }

        /// <summary>
        /// Rebuilds every row from the current profile, then appends the add row, so the add row is
        /// the last child.
        /// </summary>
        public void SetOperations()
        {
            // The old rows are unhooked and disposed before the collection is cleared.
            this.ReleaseOperationControls();
            flowLayoutPanel.Controls.Clear();

            if (null != CurrentProfileManager.Instance.CurrentProfile)
            {
                foreach (IOperation operation in CurrentProfileManager.Instance.CurrentProfile.Operations)
                {

                    NonGraphicalOperation nonGraphicalOperation = new NonGraphicalOperation();
                    nonGraphicalOperation.ControlSelected += new EventHandler(this.OnFlowLayoutControlSelected);
                    nonGraphicalOperation.FirstParameterSelected += new EmptyDelegate(this.OnFirstParameterSelected);
                    nonGraphicalOperation.StatusTextChanged += new StringDelegate(this.OnFlowLayoutControlStatusTextChanged);
                    nonGraphicalOperation.Advance += new EmptyDelegate(this.OnAdvanceOperation);
                    nonGraphicalOperation.Retreat += new EmptyDelegate(this.OnRetreatOperation);
                    nonGraphicalOperation.Operation = operation;
                    flowLayoutPanel.Controls.Add(nonGraphicalOperation);
                }
            }

			// The add row is created after the operation rows so that it lands at the end of the
			// flow.
			newOperationSelection = new NonGraphicalOperationSelection();
			newOperationSelection.Size = new Size( 1740, 60 );
			newOperationSelection.IsShearEnabled = isShearEnabled;
			newOperationSelection.AddOperation += new	OperationDelegate( AddNewOperation );
            newOperationSelection.ControlSelected += new EventHandler(this.OnFlowLayoutControlSelected);
            newOperationSelection.StatusTextChanged += new StringDelegate(this.OnFlowLayoutControlStatusTextChanged);
            flowLayoutPanel.Controls.Add(newOperationSelection);


			AssignStepNumbers();

			RefreshControlSize();

			// A one-shot 150 ms timer defers the initial focus until after the rebuilt rows have
			// been laid out; the Tick handler disables it.
			focusingTimer = new System.Windows.Forms.Timer();
			focusingTimer.Interval = 150;
			focusingTimer.Tick += new EventHandler(focusingTimer_Tick);
			focusingTimer.Enabled = true;
			
		}

		public void AddNewOperation( PD.Enums.OperationType	operationType )
		{
			// Nothing is added before SetOperations has created at least the add row.
			if( flowLayoutPanel.Controls.Count > 0 )
			{
				// The default target is the add row's index, which equals the operation count, so
				// the new operation is appended.
				Int32 addControlIndex = flowLayoutPanel.Controls.Count - 1;
				
				if( flowLayoutPanel.ContainsFocus )
				{
					// When a row inside the panel has focus, the search stops at that row so the
					// new operation is inserted before it; for example, with focus on the second
					// row, the index is 1.
					while ( addControlIndex >= 0 )
					{
						if ( flowLayoutPanel.Controls[ addControlIndex ].ContainsFocus )
						{
							//We are going to add before this control
							break;
						}
						addControlIndex--;
					}
				}

				NonGraphicalOperation	nonGraphicalOperation = new NonGraphicalOperation();
				nonGraphicalOperation.ControlSelected += new EventHandler( OnFlowLayoutControlSelected );
				nonGraphicalOperation.FirstParameterSelected	+=	new EmptyDelegate( OnFirstParameterSelected );
				nonGraphicalOperation.StatusTextChanged += new StringDelegate( OnFlowLayoutControlStatusTextChanged );
				nonGraphicalOperation.Advance += new EmptyDelegate( OnAdvanceOperation );
				nonGraphicalOperation.Retreat += new EmptyDelegate( OnRetreatOperation );

	 			//Create a new opearion based on what kind it is
				IOperation	operation = null;

				switch( operationType )
				{
					case PD.Enums.OperationType.CloseHem:
						operation = new OperationCloseHem();
						break;
					case PD.Enums.OperationType.Flip:
						operation = new OperationFlip();
						break;
					case PD.Enums.OperationType.FlipAndRotate:
						operation = new OperationTurn();
						break;
					case PD.Enums.OperationType.NormalBend:
						operation = new OperationNormalBend();
						break;
					case PD.Enums.OperationType.RadiusBend:
						operation = new OperationRadiusBend();
						break;
					case PD.Enums.OperationType.Reclamp:
						operation = new OperationReclamp();
						break;
					case PD.Enums.OperationType.Rotate:
						operation = new OperationRotate();
						break;
					case PD.Enums.OperationType.Shear:
						{
							operation = new OperationShear();
							break;	
						}
						// An unknown type leaves operation null, and nothing is inserted.
						default:
                        {
							break;	
						}
				}

				if( null != operation ) 
				{
					//New Operations are always enabled
					if(	operation.OperationType == PD.Enums.OperationType.Shear )
					{
						operation.IsEnabled = true;
					}

					// The backgauge position is at least 1: a minimum of 0.5 gives 1, and a
					// minimum of 3.2 gives 3.2.
					Single minBackgauge = (Single)(CollectionManager.Instance.Parameters.BackgaugeMinimumPosition.CurrentValue);
					operation.BackgaugePosition = System.Math.Max(1f, minBackgauge);

					// The same index is used in the profile list and in the child order, which
					// keeps the two aligned.
					CurrentProfileManager.Instance.CurrentProfile.Operations.Insert( addControlIndex, operation );
					nonGraphicalOperation.Operation = operation;

					flowLayoutPanel.Controls.Add( nonGraphicalOperation );
					// Add places the control last, so SetChildIndex moves it to the insertion
					// point.
					flowLayoutPanel.Controls.SetChildIndex( nonGraphicalOperation, addControlIndex );

					AssignStepNumbers();

					RefreshControlSize();

					nonGraphicalOperation.Focus();
				}
			}
		}

		/// <summary>
		/// Removes the selected row together with its entry in the profile's Operations list.
		/// </summary>
		public void DeleteSelectedOperation()
		{
			if( null != selectedOperation )
			{
				// Layout is suspended so the removal, renumbering and resizing are laid out once.
				this.SuspendLayout();
				
				Int32	selectedOperationIndex = flowLayoutPanel.Controls.IndexOf( selectedOperation );
				NonGraphicalOperation	operationToDelete = selectedOperation;

				// The add row is always after every operation row, so the next index exists. Focus
				// moves there before the row is removed, and only the add-row case clears the
				// selection.
				if( flowLayoutPanel.Controls[ selectedOperationIndex + 1 ] is NonGraphicalOperation )
				{
					( flowLayoutPanel.Controls[ selectedOperationIndex + 1 ] as	NonGraphicalOperation ).SetFocus();
				}
				else
				{
					flowLayoutPanel.Controls[ selectedOperationIndex + 1 ].Focus();
					selectedOperation = null;
				}
			
				// The row's child index doubles as its index in the profile list.
				CurrentProfileManager.Instance.CurrentProfile.Operations.RemoveAt( selectedOperationIndex );
				flowLayoutPanel.Controls.Remove( operationToDelete );

				operationToDelete.ControlSelected -= new EventHandler( OnFlowLayoutControlSelected );
				operationToDelete.FirstParameterSelected -= new EmptyDelegate( OnFirstParameterSelected );
				operationToDelete.StatusTextChanged -= new StringDelegate( OnFlowLayoutControlStatusTextChanged );
				operationToDelete.Advance -= new EmptyDelegate( OnAdvanceOperation );
				operationToDelete.Retreat -= new EmptyDelegate( OnRetreatOperation );
			
				operationToDelete.Dispose();

				AssignStepNumbers();

				RefreshControlSize();
				
				this.ResumeLayout();
			}
		}		

		public void SelectFirstOperation()
		{
		}

		/// <summary>
		/// Updates the visual state of each operation based on the current batch.
		/// </summary>
		public void UpdateCurrentBatch(bool isInAutomaticMode, IList<bool> isInCurrentBatchList)
		{
			// Only operation rows are collected, so the add row doesn't shift the positions
			// matched against isInCurrentBatchList.
			IList<NonGraphicalOperation> nonGraphicalOperations = new List<NonGraphicalOperation>();

			foreach (Control control in	flowLayoutPanel.Controls)
			{
				NonGraphicalOperation operation = control as NonGraphicalOperation;

				if (null != operation)
				{
					nonGraphicalOperations.Add(operation);					
				}
			}

			// The parameter, not the field, decides the mode here. In manual mode every row is
			// marked as in the batch.
			if (false == isInAutomaticMode)
			{
				foreach (NonGraphicalOperation operation in nonGraphicalOperations)
				{
					operation.IsInCurrentBatch = true;
				}
			}
			else if (nonGraphicalOperations.Count == isInCurrentBatchList.Count)
			{
				for (int index = 0; index < isInCurrentBatchList.Count; index++)
				{
					nonGraphicalOperations[index].IsInCurrentBatch = isInCurrentBatchList[index];

				}
			}
        }

        #endregion

        #region Private Methods

        private void NonGraphicalOperationPanel_Load(object sender, System.EventArgs e)
        {
            this.RegisterUIEvents();
            this.InitializeOnLoad();
            this.TranslateUIText();
        }

        private void focusingTimer_Tick(object sender, EventArgs e)
        {
            // Disabling the timer first makes it fire only once per SetOperations.
            this.focusingTimer.Enabled = false;

            if (null == CurrentProfileManager.Instance.CurrentProfile)
            {
                return;
            }

            if (0 == CurrentProfileManager.Instance.CurrentProfile.Operations.Count)
            {
                // An empty profile is given one normal bend. AddNewOperation inserts it at index 0
                // and focuses it.
                this.AddNewOperation(PD.Enums.OperationType.NormalBend);
            }
            else if (null == this.selectedOperation)
            {
                if (1 == CurrentProfileManager.Instance.CurrentProfile.Operations.Count)
                {
                    this.flowLayoutPanel.Controls[0].Focus();
                }
                else
                {
                    // A saved index from SetCurrentOperationIndex takes priority; otherwise focus
                    // goes to the add row.
                    if (-1 != tempCurrentOperationIndex)
                    {
                        this.CurrentOperationIndex = tempCurrentOperationIndex;
                    }
                    else
                    {
                        this.newOperationSelection.Focus();
                    }
                }
            }
            else 
            {
                this.selectedOperation.Focus();
            }
        }

        private void OnFlowLayoutControlSelected(Object sender, EventArgs e)
        {
            // A radius bend that loses the selection is reset to its first sub-step; this must
            // happen before selectedOperation is reassigned.
            if ((null != selectedOperation) && (PD.Enums.OperationType.RadiusBend == selectedOperation.Operation.OperationType))
            {
                selectedOperation.Operation.CurrentSubStep = 1;
            }

            selectedOperation = sender as NonGraphicalOperation;
            // The add row is not a NonGraphicalOperation, so selecting it sets the shared
            // operation index to 0 and reports false.
            OperationManager.Instance.CurrentOperationIndex = (null != selectedOperation) ? selectedOperation.StepNumber - 1 : 0;
            if (null != ControlSelected)
            {
                ControlSelected(null != selectedOperation);
            }
        }
        
		private void OnFirstParameterSelected()
		{
			if( null != BeginningOfControlSelected )
			{
				BeginningOfControlSelected();
			}
		}

		private void OnFlowLayoutControlStatusTextChanged( String message )
		{			
			if( null != ControlStatusTextChanged )
			{
				ControlStatusTextChanged( message );
			}
		}

		private void OnRetreatOperation()
		{
			// For the first row the index is 0, and nothing moves.
			Int32 currentOperationIndex = flowLayoutPanel.Controls.IndexOf( selectedOperation );

			if ( 0 != currentOperationIndex )
			{
				flowLayoutPanel.Controls[ currentOperationIndex - 1 ].Focus();
			}
		}

		private void OnAdvanceOperation()
		{
			Int32 currentOperationIndex = flowLayoutPanel.Controls.IndexOf( selectedOperation );

			// Advancing from the last operation row moves focus to the add row; from the add row
			// itself nothing happens.
			if ( ( flowLayoutPanel.Controls.Count - 1 ) != currentOperationIndex )
			{
				flowLayoutPanel.Controls[ currentOperationIndex + 1 ].Focus();
			}
		}

		/// <summary>
		/// Every child gets a TabIndex equal to the number of operation rows before it, and
		/// operation rows get 1-based step numbers. With two rows A and B followed by the add row,
		/// A is tab 0 and step 1, B is tab 1 and step 2, and the add row is tab 2.
		/// </summary>
		private void AssignStepNumbers()
		{
			Int32	currentStepNumber = 0;

			foreach( Control control in flowLayoutPanel.Controls )
			{
				control.TabIndex = currentStepNumber;
				
				NonGraphicalOperation operation = control as NonGraphicalOperation;

				if( null != operation )
				{
					operation.StepNumber = ++currentStepNumber;
				}
			}

			this.Refresh();
		}

		private void RefreshControlSize()
		{
			Int32	totalHeight = 0;

			foreach ( Control control in flowLayoutPanel.Controls )
			{
				// The height is the sum of each child's height and its vertical margins; for
				// example, three 60-pixel children with 3-pixel margins give 198.
				totalHeight += control.Height + control.Margin.Top + control.Margin.Bottom;

			}

			this.Height = totalHeight;

		}

		#endregion

		#region Overridden Methods

		protected override void Dispose( Boolean disposing )
		{
            // Off the UI thread, disposal is posted asynchronously with BeginInvoke and this call
            // returns at once.
            if (this.InvokeRequired)
            {
                DisposeDelegate disposeDelegate = new DisposeDelegate(this.Dispose);
                this.BeginInvoke(disposeDelegate, new object[] { disposing });
                return;
            }

            // The isDisposed flag makes the cleanup run only once, while base.Dispose is still
            // called each time.
            if (false == this.isDisposed)
            {
                this.CleanupControls();

			    if( disposing && ( components != null ) )
			    {
				    components.Dispose();
			    }
            }

            this.isDisposed = true;

            base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new System.Drawing.Size(1750, 70);
            this.flowLayoutPanel.TabIndex = 0;
            this.flowLayoutPanel.WrapContents = false;
            // 
            // NonGraphicalOperationPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.flowLayoutPanel);
            this.MinimumSize = new System.Drawing.Size(350, 70);
            this.Name = "UCNonGraphicalOperationPanel";
            this.Size = new System.Drawing.Size(1750, 70);
            this.ResumeLayout(false);

        }


		#endregion
	}

}
