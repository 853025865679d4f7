/*
 * Shows one channel's identity (name, port and model) and its flow readings: measured
 * instantaneous and totalized flow, plus corrected flow taken from either the mass or the volume
 * figures. DisplayChannel fills the text fields, and DisplayData fills the numeric boxes and their
 * unit labels. The constructor clears both.
 */
using System.Windows.Forms;

namespace Forms
{
    public partial class ChannelInfoFlow : UserControl
    {
        public ChannelInfoFlow()
        {
            InitializeComponent();
			// Clears the designer's sample values, such as 99999999, before any data arrives.
			Initialize();
        }

        public void Initialize()
        {
			txtName.Text = "";
			txtPort.Text = "";
			txtModel.Text = "";
			numMeasInst.Value = 0.0;
			numMeasTotal.Value = 0.0;
			numCorrInst.Value  = 0.0;
			numCorrTotal.Value = 0.0;
        }

		public void DisplayChannel(MELTAVO.ChannelConfig channel)
		{
			// A null channel leaves the previous text in place.
			if (channel != null)
			{
				txtName.Text = channel.Name;
				// channel.Device must be non-null here.
				txtPort.Text = MELTAVO.DeviceConfig.GetDisplayPort(channel.Device.Port);
                txtModel.Text = MELTAVO.DeviceConfig.GetDisplayModel(channel.Device.ModelId);
            }
		}

		public void DisplayData(MELTAVO.SampledData sampled, MELTAVO.CorrectionSwitchConfig correction)
        {
			// If either argument is null, nothing is updated and the last readings stay on screen.
			if (sampled != null && correction != null) {
				numMeasInst.Value = sampled.Measured.InstantaneousFlow;
				numMeasTotal.Value = sampled.Measured.TotalizingFlow;
				lblMeasInstUnit.Text = sampled.Measured.GetDisplayInstantaneousFlowUnit();
				lblMeasTotalUnit.Text = sampled.Measured.GetDisplayFlowUnit();

				// True shows mass flow in the correction group and false shows volume flow; the
				// unit labels follow the same choice.
				if (correction.EnableMassFlow) {
					numCorrInst.Value = sampled.Mass.InstantaneousFlow;
					numCorrTotal.Value = sampled.Mass.TotalizingFlow;
					lblCorrInstUnit.Text = sampled.Mass.GetDisplayInstantaneousFlowUnit();
					lblCorrTotalUnit.Text = sampled.Mass.GetDisplayFlowUnit();
				} else {
					numCorrInst.Value = sampled.Volume.InstantaneousFlow;
					numCorrTotal.Value = sampled.Volume.TotalizingFlow;
					lblCorrInstUnit.Text = sampled.Volume.GetDisplayInstantaneousFlowUnit();
					lblCorrTotalUnit.Text = sampled.Volume.GetDisplayFlowUnit();
				}
			}
        }
	}
}
