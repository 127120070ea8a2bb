namespace DRADEREX.Pathfinder.ViewPresenter.Ported.UserControls.Calibration
{
    partial class CalibrationClampingBeam
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
